/*
 * Lets the user add, rename and delete groups, keeping a server-side record and a local store in
 * step. A combo box lists the user's group codes, and picking one fills the code, name and id
 * fields. Add and Modify set mode flags, and EnableDisableControls turns those flags into control
 * states. Save and Delete each send a delimited stored-procedure request through the OMS service.
 * Only if that request succeeds do they update the local store through grouporder and then send a
 * second request that writes a log row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI;
using Logging;

namespace Trading
{
    /// <summary>
    /// Shown as an MDI child of MdiTrading. Its mode flags, operation_now and groupId are instance
    /// state shared by every handler, so handlers must set and clear them in the order shown.
    /// </summary>
    public class GroupCreation : Form
    {
        #region Object Declaration
        /// <summary>
        /// Static, so every GroupCreation instance writes to the same logger. Every catch block in
        /// this form reports only through it and shows the user nothing.
        /// </summary>
        public static Logger pLogger = Logger.instance;
        #endregion

        #region Control Declaration
        private System.ComponentModel.IContainer components;
        private Label lblgrpcode;
        private Label lblgrpname;
        private TextBox txtgrpcode;
        private TextBox txtgrpname;
        private ComboBox cmbgrpcode;
        private Panel panel1;
        private Button btnadd;
        private Button btnmodify;
        private Button btndelete;
        private Button btnsave;
        private Button btnclose;
        private Button btncancel;
        #endregion

        #region Variable Declaration
        private const String DEFAULT_DB = "defaultDB";
        private const String LOG_DB = "logDB";
        /// <summary>
        /// These three control characters frame each request string: COLUMN_DELIM ends each field,
        /// TABLE_DELIM separates the procedure name from its parameters, and DATA_SEPERATOR splits
        /// a parameter name from its value.
        /// </summary>
        private const String COLUMN_DELIM = "\u001E";
        private const String TABLE_DELIM = "\u001D";
        private const String DATA_SEPERATOR = "\u001F";
        /// <summary>
        /// Both values go into every request built here, one as the method name and one as the
        /// header message type.
        /// </summary>
        private const int EXECUTE_SP_REPORT_METHOD = 45;
        private const int GENERAL_REPORT_MESSAGE_TYPE = 83;

        /// <summary>
        /// Mode flags read by EnableDisableControls. btn_cancel, btn_delete, on_load and
        /// on_indexchange are set only around a single call and then reset; btn_add and btn_modify
        /// stay set until Cancel or a successful Save clears them.
        /// </summary>
        public bool btn_add, btn_save, btn_delete, btn_modify, btn_cancel, on_load, on_indexchange;
        public String operation_now = "";
        public MdiTrading mainfrm;
        /// <summary>
        /// Id of the group now loaded. LoadGroupName sets it from a lookup, and an insert resets it
        /// to 0 before the server returns the new id. Delete and Save send whatever value it holds.
        /// </summary>
        public int groupId;
        /// <summary>
        /// Result of the last GetGroupId lookup; only its first row's GROUPID is used.
        /// </summary>
        public DataTable dt_groupid;
        public Dictionary<String, String> d_groupdetails = new Dictionary<String, String>();
        #endregion

        #region Constructor GroupCreation
        /// <summary>
        /// The parent form is kept in mainfrm as well as set as MdiParent. The icon set here
        /// replaces the resource icon that InitializeComponent assigns.
        /// </summary>
        public GroupCreation(MdiTrading m_mdi)
        {
            InitializeComponent();
            this.Icon = MdiTrading.Appl_Ion;
            this.MdiParent = m_mdi;
            mainfrm = m_mdi;
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Every text box, label and button starts disabled; GroupCreation_Load enables the right
        /// ones through the on_load branch. KeyPreview is on, so frmGroupOrder_KeyDown sees Escape
        /// and Enter before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupCreation));
            this.lblgrpcode = new Label();
            this.lblgrpname = new Label();
            this.txtgrpcode = new TextBox();
            this.txtgrpname = new TextBox();
            this.cmbgrpcode = new ComboBox();
            this.panel1 = new Panel();
            this.btnclose = new Button();
            this.btncancel = new Button();
            this.btnsave = new Button();
            this.btndelete = new Button();
            this.btnmodify = new Button();
            this.btnadd = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblgrpcode
            // 
            this.lblgrpcode.AutoSize = true;
            this.lblgrpcode.Enabled = false;
            this.lblgrpcode.Location = new Point(3, 8);
            this.lblgrpcode.Name = "lblgrpcode";
            this.lblgrpcode.Size = new Size(64, 13);
            this.lblgrpcode.TabIndex = 0;
            this.lblgrpcode.Text = "Group Code";
            // 
            // lblgrpname
            // 
            this.lblgrpname.AutoSize = true;
            this.lblgrpname.Enabled = false;
            this.lblgrpname.Location = new Point(2, 33);
            this.lblgrpname.Name = "lblgrpname";
            this.lblgrpname.Size = new Size(66, 13);
            this.lblgrpname.TabIndex = 1;
            this.lblgrpname.Text = "Group Name";
            // 
            // txtgrpcode
            // 
            this.txtgrpcode.CharacterCasing = CharacterCasing.Upper;
            this.txtgrpcode.Enabled = false;
            this.txtgrpcode.Location = new Point(68, 5);
            this.txtgrpcode.MaxLength = 10;
            this.txtgrpcode.Name = "txtgrpcode";
            this.txtgrpcode.Size = new Size(97, 21);
            this.txtgrpcode.TabIndex = 2;
            this.txtgrpcode.KeyPress += new KeyPressEventHandler(this.txtgroupcode_Press);
            // 
            // txtgrpname
            // 
            this.txtgrpname.CharacterCasing = CharacterCasing.Upper;
            this.txtgrpname.Enabled = false;
            this.txtgrpname.Location = new Point(67, 29);
            this.txtgrpname.MaxLength = 100;
            this.txtgrpname.Name = "txtgrpname";
            this.txtgrpname.Size = new Size(225, 21);
            this.txtgrpname.TabIndex = 3;
            // 
            // cmbgrpcode
            // 
            this.cmbgrpcode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbgrpcode.FormattingEnabled = true;
            this.cmbgrpcode.Location = new Point(174, 4);
            this.cmbgrpcode.Name = "cmbgrpcode";
            this.cmbgrpcode.Size = new Size(118, 21);
            this.cmbgrpcode.TabIndex = 4;
            this.cmbgrpcode.SelectedIndexChanged += new EventHandler(this.cmbgrpcode_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnclose);
            this.panel1.Controls.Add(this.btncancel);
            this.panel1.Controls.Add(this.btnsave);
            this.panel1.Controls.Add(this.btndelete);
            this.panel1.Controls.Add(this.btnmodify);
            this.panel1.Controls.Add(this.btnadd);
            this.panel1.Location = new Point(0, 55);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(415, 38);
            this.panel1.TabIndex = 5;
            // 
            // btnclose
            // 
            this.btnclose.Enabled = false;
            this.btnclose.Location = new Point(312, 6);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(56, 23);
            this.btnclose.TabIndex = 5;
            this.btnclose.Text = "Close";
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            // 
            // btncancel
            // 
            this.btncancel.Enabled = false;
            this.btncancel.Location = new Point(252, 6);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new Size(57, 23);
            this.btncancel.TabIndex = 4;
            this.btncancel.Text = "Cancel";
            this.btncancel.UseVisualStyleBackColor = true;
            this.btncancel.Click += new EventHandler(this.btncancel_Click);
            // 
            // btnsave
            // 
            this.btnsave.Enabled = false;
            this.btnsave.Location = new Point(190, 6);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new Size(60, 23);
            this.btnsave.TabIndex = 3;
            this.btnsave.Text = "Save";
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new EventHandler(this.btnsave_Click);
            // 
            // btndelete
            // 
            this.btndelete.Enabled = false;
            this.btndelete.Location = new Point(127, 6);
            this.btndelete.Name = "btndelete";
            this.btndelete.Size = new Size(54, 23);
            this.btndelete.TabIndex = 2;
            this.btndelete.Text = "Delete";
            this.btndelete.UseVisualStyleBackColor = true;
            this.btndelete.Click += new EventHandler(this.btndelete_Click);
            // 
            // btnmodify
            // 
            this.btnmodify.Enabled = false;
            this.btnmodify.Location = new Point(65, 6);
            this.btnmodify.Name = "btnmodify";
            this.btnmodify.Size = new Size(60, 23);
            this.btnmodify.TabIndex = 1;
            this.btnmodify.Text = "Modify";
            this.btnmodify.UseVisualStyleBackColor = true;
            this.btnmodify.Click += new EventHandler(this.btnmodify_Click);
            // 
            // btnadd
            // 
            this.btnadd.Enabled = false;
            this.btnadd.Location = new Point(3, 6);
            this.btnadd.Name = "btnadd";
            this.btnadd.Size = new Size(60, 23);
            this.btnadd.TabIndex = 0;
            this.btnadd.Text = "Add";
            this.btnadd.UseVisualStyleBackColor = true;
            this.btnadd.Click += new EventHandler(this.btnadd_Click);
            // 
            // GroupCreation
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(371, 93);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cmbgrpcode);
            this.Controls.Add(this.txtgrpname);
            this.Controls.Add(this.txtgrpcode);
            this.Controls.Add(this.lblgrpname);
            this.Controls.Add(this.lblgrpcode);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupCreation";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Group Creation";
            this.Load += new EventHandler(this.GroupCreation_Load);
            this.KeyDown += new KeyEventHandler(this.frmGroupOrder_KeyDown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Form Loading Events
        /// <summary>
        /// The combo is filled first, so its forced blank selection fires the index handler, which
        /// ignores blanks, before the on_load control states are applied.
        /// </summary>
        private void GroupCreation_Load(object sender, EventArgs e)
        {
            try
            {
                LoadGroupCodes();
                // on_load is true only for this one call; leaving it set would let later calls
                // with no other flag fall into this branch instead of on_indexchange.
                on_load = true;
                EnableDisableControls();
                on_load = false;
            }
            catch(Exception ex)
            {
                pLogger.WriteLine(LogType.Error, "Error on loading group creation:" +ex.Message);
            }
        }
        #endregion

        #region Method to LoadGroupCodes in Combobox
        /// <summary>
        /// Rebuilds the combo from the user's groups with an empty entry first, then selects that
        /// blank entry. Callers depend on this reset: the index handler skips blank, so the text
        /// boxes keep their contents.
        /// </summary>
        private void LoadGroupCodes()
        {
            try
            {
                DataTable dtgroup = new DataTable();
                cmbgrpcode.Items.Clear();
                // The blank entry lets the list rest on no group without showing a name or id.
                cmbgrpcode.Items.Add("");
                dtgroup = MdiTrading.m_FlipBooster.grouporder.GetGroupDetails(MdiTrading.UserDetails.m_UserCode);
                if (dtgroup.Rows.Count > 0)
                {
                    foreach(DataRow dt in dtgroup.Rows)
                    {
                        cmbgrpcode.Items.Add(dt["GROUPCODE"].ToString());
                    }
                }
                // Selecting index 0 raises SelectedIndexChanged whenever the index actually
                // changes; the handler returns early because the item is empty.
                cmbgrpcode.SelectedIndex = 0;
            }
            catch(Exception ex)
            {
                pLogger.WriteLine(LogType.Error, "Error on loading group codes in group creation:" +ex.Message);
            }
        }
        #endregion

        #region Method to Load GroupName
        /// <summary>
        /// Fills the code box from the combo, then looks up name and id separately. If a lookup
        /// returns no rows, the matching field keeps its previous value, so a stale name or groupId
        /// can remain.
        /// </summary>
        private void LoadGroupName()
        {
            try
            {
                DataTable dt = new DataTable();
                dt = MdiTrading.m_FlipBooster.grouporder.GetGroupName(cmbgrpcode.SelectedItem.ToString());
                // The code box is filled before the id lookup because that lookup reads its
                // trimmed text.
                txtgrpcode.Text = cmbgrpcode.SelectedItem.ToString();
                if (dt.Rows.Count > 0)
                {
                    txtgrpname.Text = dt.Rows[0]["GROUPNAME"].ToString();
                }
                dt_groupid = MdiTrading.m_FlipBooster.grouporder.GetGroupId(txtgrpcode.Text.Trim());
                if (dt_groupid.Rows.Count > 0)
                {
                    groupId = Convert.ToInt32(dt_groupid.Rows[0]["GROUPID"]);
                }
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(LogType.Error, "Error on loading group name in group creation:" + ex.Message);
            }
        }
        #endregion

        #region Method to Enable or Disable Controls
        /// <summary>
        /// The first true flag wins, in this order: add, modify, any of cancel/delete/save, load,
        /// index change. So a leftover btn_add or btn_modify hides every later branch.
        /// </summary>
        private void EnableDisableControls()
        {
            // Add mode clears both boxes and locks the combo and the other actions until Save or
            // Cancel.
            if (btn_add)
            {
                txtgrpcode.Clear();
                txtgrpname.Clear();
                txtgrpcode.Enabled = true;
                txtgrpname.Enabled = true;
                lblgrpcode.Enabled = true;
                lblgrpname.Enabled = true;
                btnsave.Enabled = true;
                btncancel.Enabled = true;
                btnmodify.Enabled = false;
                btndelete.Enabled = false;
                cmbgrpcode.Enabled = false;
                btnadd.Enabled = false;
                btnclose.Enabled = true;
                txtgrpcode.Focus();
            }
            else if (btn_modify)
            {
                lblgrpcode.Enabled = true;
                lblgrpname.Enabled = true;
                txtgrpcode.Enabled = false;
                cmbgrpcode.Enabled = false;
                btnsave.Enabled = true;
                btncancel.Enabled = true;
                txtgrpname.Enabled = true;
                btnadd.Enabled = false;
                btnmodify.Enabled = false;
                btndelete.Enabled = false;
                btnclose.Enabled = true;
                txtgrpname.Focus();
            }
            else if (btn_cancel || btn_delete || btn_save)
            {
                lblgrpcode.Enabled = false;
                lblgrpname.Enabled = false;
                txtgrpcode.Enabled = false;
                txtgrpname.Enabled = false;
                txtgrpcode.Clear();
                txtgrpname.Clear();
                btnadd.Enabled = true;
                btnmodify.Enabled = false;
                btndelete.Enabled = false;
                btnsave.Enabled = false;
                btncancel.Enabled = false;
                btnclose.Enabled = true;
                cmbgrpcode.Enabled = true;
                btnadd.Focus();
            }
            else if (on_load)
            {
                lblgrpcode.Enabled = false;
                lblgrpname.Enabled = false;
                txtgrpcode.Enabled = false;
                txtgrpname.Enabled = false;
                btnadd.Enabled = true;
                btnmodify.Enabled = false;
                btndelete.Enabled = false;
                btnsave.Enabled = false;
                btncancel.Enabled = false;
                btnclose.Enabled = true;
                cmbgrpcode.Enabled = true;
            }
            else if (on_indexchange)
            {
                lblgrpcode.Enabled = false;
                lblgrpname.Enabled = false;
                txtgrpcode.Enabled = false;
                txtgrpname.Enabled = false;
                btnadd.Enabled = true;
                btnmodify.Enabled = true;
                btndelete.Enabled = true;
                btnsave.Enabled = false;
                btncancel.Enabled = true;
                btnclose.Enabled = true;
            }
        }
        #endregion

        #region Method To Validate Datas
        /// <summary>
        /// Shows a message and focuses the first empty field, checking code before name. Only an
        /// empty string fails here; text of spaces passes and is trimmed to empty by
        /// SaveGroupDetails.
        /// </summary>
        private bool ValidateDatas()
        {
            bool vali_status = true;
            if (txtgrpcode.Text == null || txtgrpcode.Text == "")
            {
                MessageBox.Show("Please enter the group code", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtgrpcode.Focus();
                vali_status = false;
            }
            else if (txtgrpname.Text == null || txtgrpname.Text == "")
            {
                MessageBox.Show("Please enter the group name", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtgrpname.Focus();
                vali_status = false;
            }
            return vali_status;
        }
        #endregion

        #region Method To Strip Request Delimiters
        /// <summary>
        /// Removes the three framing characters from user text so a value cannot add fields or
        /// tables to a request. For example, "AB" followed by COLUMN_DELIM and "C" becomes "ABC". A
        /// null input is returned unchanged.
        /// </summary>
        private static String StripDelimiters(String value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace(COLUMN_DELIM, "").Replace(TABLE_DELIM, "").Replace(DATA_SEPERATOR, "");
        }
        #endregion

        #region button Add Click
        /// <summary>
        /// Controls are set first, which clears the boxes; the combo is then reloaded to blank, and
        /// the index handler skips blank, so the boxes stay empty.
        /// </summary>
        private void btnadd_Click(object sender, EventArgs e)
        {
            operation_now = "I";
            btn_add = true;
            EnableDisableControls();
            LoadGroupCodes();
        }
        #endregion

        #region button Cancel Click
        /// <summary>
        /// Clears both edit modes so the reset branch is reached, reloads the list, then drops
        /// btn_cancel so later calls are not stuck in that branch.
        /// </summary>
        private void btncancel_Click(object sender, EventArgs e)
        {
            btn_add = false;
            btn_modify = false;
            btn_cancel = true;
            EnableDisableControls();
            LoadGroupCodes();
            btn_cancel = false;
        }
        #endregion

        #region button Modify Click
        /// <summary>
        /// operation_now is set before the controls change, so the next Save sends U with the
        /// groupId already loaded by LoadGroupName.
        /// </summary>
        private void btnmodify_Click(object sender, EventArgs e)
        {
            operation_now = "U";
            btn_modify = true;
            EnableDisableControls();
        }
        #endregion

        #region Method To Delete Group Details
        /// <summary>
        /// Runs three steps in order: the server delete request, the local delete, and the log
        /// request. Each step runs only if the one before it succeeded, and a failed log request is
        /// only written to the logger.
        /// </summary>
        private void DeleteGroupDetails()
        {
            ReportResponse pSpiorResDtoC = null;
            try
            {
                operation_now = "D";
                // Code and name are captured before EnableDisableControls clears the boxes, so the
                // log request below still has the deleted code.
                String _GroupCode = txtgrpcode.Text.Trim(), _GroupName = txtgrpname.Text.Trim();
                OMSGeneralReportRequestDTO pSpiorReqDTO = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                pSpiorReqDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                pSpiorReqDTO.setMethodName(EXECUTE_SP_REPORT_METHOD);
                pSpiorReqDTO.getDTOHeader().setMessageType(GENERAL_REPORT_MESSAGE_TYPE);
                pSpiorReqDTO.setInitRequest(true);

                // Only the action and the id matter for a delete; code and name are sent as a
                // single space each. The user code is the last parameter, and every parameter, the
                // last included, ends with COLUMN_DELIM.
                String reqStr_1 = DEFAULT_DB + COLUMN_DELIM + "FLIP_SURVEILLANCE_SPIORUGROUPMASTER" + TABLE_DELIM
                    + "p_AorE" + DATA_SEPERATOR + "D" + COLUMN_DELIM
                    + "p_GroupID" + DATA_SEPERATOR + groupId + COLUMN_DELIM
                    + "p_GroupCode" + DATA_SEPERATOR + " " + COLUMN_DELIM
                    + "p_GroupName" + DATA_SEPERATOR + " " + COLUMN_DELIM
                    + "p_EUser" + DATA_SEPERATOR + MdiTrading.UserDetails.m_UserCode.ToString() + COLUMN_DELIM;
                pSpiorReqDTO.setGeneralReportStr(reqStr_1);
                pSpiorResDtoC = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(pSpiorReqDTO);

                // An error code of 0 means the server accepted the request. For any other code, a
                // message is shown only if the code is a key in ErrCodes.m_Errorcode; otherwise
                // nothing is shown.
                if (pSpiorResDtoC.getDTOHeader().getErrorCode() == 0)
                {
                    if (MdiTrading.m_FlipBooster.grouporder.DeleteGroupDetails(groupId, _GroupCode, MdiTrading.UserDetails.m_UserCode.ToString()))
                    {
                        MessageBox.Show("Deleted successfully", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Runs while btn_delete is true, so it takes the reset branch unless
                        // btn_add or btn_modify is still set.
                        EnableDisableControls();
                        LoadGroupCodes();
                        //*********Insertion into Flip_Spiorlog*******
                        reqStr_1 = LOG_DB + COLUMN_DELIM + "FLIP_FE_REPORT_FLIP_SPLOGINFO" + TABLE_DELIM
                            + "p_Euser" + DATA_SEPERATOR + MdiTrading.UserDetails.m_UserCode.ToString() + COLUMN_DELIM
                            + "p_Type" + DATA_SEPERATOR + operation_now.ToString() + COLUMN_DELIM
                            + "p_GroupId" + DATA_SEPERATOR + groupId + COLUMN_DELIM
                            + "p_GroupCode" + DATA_SEPERATOR + StripDelimiters(_GroupCode) + COLUMN_DELIM
                            + "p_TableInfo" + DATA_SEPERATOR + "GROUPCREATION" + COLUMN_DELIM
                            + "p_UserCode" + DATA_SEPERATOR + " " + COLUMN_DELIM
                            + "p_Source" + DATA_SEPERATOR + "GROUP" + COLUMN_DELIM;
                        // The same request object is reused for the log row; only the report
                        // string changes, so its header and session key carry over.
                        pSpiorReqDTO.setGeneralReportStr(reqStr_1);
                        pSpiorResDtoC = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(pSpiorReqDTO);
                        if (pSpiorResDtoC.getDTOHeader().getErrorCode() == 0)
                        {
                            btn_delete = false;
                        }
                        else
                        {
                            pLogger.WriteLine(LogType.Error, "Error on deleting group details in group creation:" + MdiTrading.ErrCodes.m_Errorcode[pSpiorResDtoC.getDTOHeader().getErrorCode()]);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Failed ", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(pSpiorResDtoC.getDTOHeader().getErrorCode()))
                {
                    MessageBox.Show(pSpiorResDtoC.getDTOHeader().getErrorMessage(), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(LogType.Error, "Error on Deleting group details in group creation:" + ex.Message);
            }
        }
        #endregion

        #region button Delete Click
        /// <summary>
        /// btn_delete is true only while DeleteGroupDetails runs, which lets EnableDisableControls
        /// inside it choose the reset branch.
        /// </summary>
        private void btndelete_Click(object sender, EventArgs e)
        {
            btn_delete = true;
            DeleteGroupDetails();
            btn_delete = false;
        }
        #endregion
        
        #region Method To Save GroupDetails
        /// <summary>
        /// Validates, sends the group request with the current operation_now, then writes to the
        /// local store and sends the log request. The control states after success depend on
        /// whether btn_add or btn_modify was set.
        /// </summary>
        private void SaveGroupDetails()
        {
            ReportResponse pSpiorResDtoC = null;
            try
            {
                if (ValidateDatas())
                {
                    String GroupCode = "", GroupName = "";
                    String reqStr_1 = "";
                    GroupCode = txtgrpcode.Text.Trim();
                    GroupName = txtgrpname.Text.Trim();
                    // On insert the id sent is 0; the server's new id is read back from the
                    // response below.
                    if (operation_now == "I")
                    {
                        groupId = 0;
                    }
                    OMSGeneralReportRequestDTO pSpiorReqDTO = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                    pSpiorReqDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                    pSpiorReqDTO.setMethodName(EXECUTE_SP_REPORT_METHOD);
                    pSpiorReqDTO.getDTOHeader().setMessageType(GENERAL_REPORT_MESSAGE_TYPE);
                    pSpiorReqDTO.setInitRequest(true);

                    // Code and name are stripped of framing characters here, but the unstripped
                    // values go to the local InsertOrUpdateGroupDetails call.
                    reqStr_1 = DEFAULT_DB + COLUMN_DELIM + "FLIP_SURVEILLANCE_SPIORUGROUPMASTER" + TABLE_DELIM
                        + "p_AorE" + DATA_SEPERATOR + operation_now.ToString() + COLUMN_DELIM
                        + "p_GroupID" + DATA_SEPERATOR + groupId + COLUMN_DELIM
                        + "p_GroupCode" + DATA_SEPERATOR + StripDelimiters(GroupCode) + COLUMN_DELIM
                        + "p_GroupName" + DATA_SEPERATOR + StripDelimiters(GroupName) + COLUMN_DELIM
                        + "p_EUser" + DATA_SEPERATOR + MdiTrading.UserDetails.m_UserCode + COLUMN_DELIM;
                    pSpiorReqDTO.setGeneralReportStr(reqStr_1);
                    pSpiorResDtoC = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(pSpiorReqDTO);
                    if (pSpiorResDtoC.getDTOHeader().getErrorCode() == 0)
                    {
                        if(operation_now == "I")
                        {
                            // The new id is taken from the first row of the third result table
                            // when there is one; otherwise groupId stays 0 for the local insert
                            // and the log.
                            DataSet dsGroup = pSpiorResDtoC.getDataset();
                            if (dsGroup.Tables.Count > 2 && dsGroup.Tables[2].Rows.Count > 0) {
                                groupId = Convert.ToInt32(dsGroup.Tables[2].Rows[0]["GROUPID"]);
                            }
                        }
                        // Runs only after the server accepted the request, so a local failure
                        // leaves the server change in place and just shows Failed.
                        if (MdiTrading.m_FlipBooster.grouporder.InsertOrUpdateGroupDetails(groupId, GroupCode, GroupName, MdiTrading.UserDetails.m_UserCode.ToString(), operation_now))
                        {
                            MessageBox.Show("Saved successfully", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            //*********Insertion into Flip_Spiorlog*******
                            reqStr_1 = LOG_DB + COLUMN_DELIM + "FLIP_FE_REPORT_FLIP_SPLOGINFO" + TABLE_DELIM
                            + "p_Euser" + DATA_SEPERATOR + MdiTrading.UserDetails.m_UserCode.ToString() + COLUMN_DELIM
                            + "p_Type" + DATA_SEPERATOR + operation_now.ToString() + COLUMN_DELIM
                            + "p_GroupId" + DATA_SEPERATOR + groupId + COLUMN_DELIM
                            + "p_GroupCode" + DATA_SEPERATOR + StripDelimiters(GroupCode) + COLUMN_DELIM
                            + "p_TableInfo" + DATA_SEPERATOR + "GROUPCREATION" + COLUMN_DELIM
                            + "p_UserCode" + DATA_SEPERATOR + " " + COLUMN_DELIM
                            + "p_Source" + DATA_SEPERATOR + "GROUP" + COLUMN_DELIM;
                            // Reuses the request object, as in delete, with only the report string
                            // replaced.
                            pSpiorReqDTO.setGeneralReportStr(reqStr_1);
                            pSpiorResDtoC = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(pSpiorReqDTO);
                            if (pSpiorResDtoC.getDTOHeader().getErrorCode() == 0)
                            {
                                // Control states here are set directly instead of through
                                // EnableDisableControls, and the boxes keep their text after the
                                // save.
                                btn_save = false;
                                if (btn_add)
                                {
                                    btnmodify.Enabled = true;
                                    btndelete.Enabled = true;
                                    txtgrpname.Enabled = false;
                                    txtgrpcode.Enabled = false;
                                    lblgrpcode.Enabled = false;
                                    lblgrpname.Enabled = false;
                                    btnsave.Enabled = false;
                                    btnadd.Enabled = true;
                                    cmbgrpcode.Enabled = true;
                                    // btn_add is cleared before the list reload so the index
                                    // change fired by the next line reaches the on_indexchange
                                    // branch instead of add mode.
                                    btn_add = false;
                                    LoadGroupCodes();
                                    // The code box still holds the saved code, because
                                    // LoadGroupCodes does not touch it. Selecting it fires
                                    // SelectedIndexChanged, which reloads name and id from the
                                    // stores.
                                    cmbgrpcode.SelectedItem = txtgrpcode.Text.Trim();
                                }
                                // Modify mode just unlocks the actions again; the combo keeps its
                                // current selection.
                                if (btn_modify)
                                {
                                    btnmodify.Enabled = true;
                                    btndelete.Enabled = true;
                                    txtgrpname.Enabled = false;
                                    txtgrpcode.Enabled = false;
                                    lblgrpcode.Enabled = false;
                                    lblgrpname.Enabled = false;
                                    btnsave.Enabled = false;
                                    btnadd.Enabled = true;
                                    cmbgrpcode.Enabled = true;
                                    btn_modify = false;
                                }
                            }
                            else
                            {
                                MessageBox.Show(pSpiorResDtoC.getDTOHeader().getErrorMessage().ToString(), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Failed ", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show(pSpiorResDtoC.getDTOHeader().getErrorMessage().ToString(), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(LogType.Error, "Error on Saving Group details in group creation" + ex.Message);
            }

        }
        #endregion

        #region button Save Click
        private void btnsave_Click(object sender, EventArgs e)
        {
            SaveGroupDetails();
        }
        #endregion
        
        #region button Close Click
        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Form KeyDown
        /// <summary>
        /// Receives keys first because KeyPreview is on. Escape closes the form, and Enter repeats
        /// Save or Delete for the active mode.
        /// </summary>
        private void frmGroupOrder_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            // In add or modify mode Enter saves, the same as pressing Save.
            if (e.KeyCode == Keys.Enter)
            {
                if (btn_add)
                {
                    SaveGroupDetails();
                }
                if (btn_modify)
                {
                    SaveGroupDetails();
                }
                // The delete path runs only while btn_delete is set and the name box is disabled.
                if (btn_delete)
                {
                    if (txtgrpname.Enabled != true)
                        DeleteGroupDetails();
                }
            }
        }
        #endregion

        #region Combobox Index Change
        /// <summary>
        /// A blank selection does nothing, so reloading the list to its empty first item leaves the
        /// form as it was.
        /// </summary>
        private void cmbgrpcode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For a real code, LoadGroupName runs first so name and groupId are filled before the
            // buttons that act on them are enabled.
            if (cmbgrpcode.SelectedItem.ToString() != "")
            {
                LoadGroupName();
                on_indexchange = true;
                EnableDisableControls();
                on_indexchange = false; ;
            }

        }
        #endregion
        
        #region Textchange Event
        /// <summary>
        /// In modify mode every key press in the code box is marked handled, so the code cannot be
        /// edited; only the name can change.
        /// </summary>
        private void txtgroupcode_Press(object sender, KeyPressEventArgs e)
        {
            if (btn_modify)
            {
                e.Handled = true;
            }
        }
        #endregion
    }
}

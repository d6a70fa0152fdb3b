/*
 * A dialog that shows an open position read-only and submits an exercise, delivery or withdraw
 * request for it. The caller passes the position to FillData, which fills the boxes and stores it
 * for later use. Submit checks the typed quantity against the stored position and asks for
 * confirmation. It then builds a PositionMaintenanceReqDTO from the boxes, the stored position and
 * MdiTrading's session values, and sends it through MdiTrading.ltOMSService. An error code of zero
 * closes the form; any other code keeps it open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Order.Request;
using OMSMessagingAPI.Messages.Order.Response;

namespace Trading
{
    public class frmExercise : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Label lblOptType;
        private System.Windows.Forms.Label StrikePrice;
        private System.Windows.Forms.Label lblExpDate;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.TextBox txtoption;
        private System.Windows.Forms.TextBox txtStrike;
        private System.Windows.Forms.TextBox txtExpDate;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.TextBox txtInstType;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.TextBox txtExchange;
        private System.Windows.Forms.Label lblInstType;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.RadioButton rdbExcercise;
        private System.Windows.Forms.RadioButton radWithdraw;
        private OMSWrapper objOMSWrapper = new OMSWrapper();
        /// <summary>
        /// Set by the caller before Submit. When true, the request is sent as a modify order and
        /// carries the stored request ID.
        /// </summary>
        public bool Modify;
        /// <summary>
        /// Starts empty and is replaced in FillData. Submit reads the net quantity, scrip code,
        /// instrument type and enum fields from it.
        /// </summary>
        private OrderInfo ExcersiceOrderInfo = new OrderInfo();
        private MdiTrading frmMdi;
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
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.label8 = new System.Windows.Forms.Label();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.lblOptType = new System.Windows.Forms.Label();
            this.StrikePrice = new System.Windows.Forms.Label();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtoption = new System.Windows.Forms.TextBox();
            this.txtStrike = new System.Windows.Forms.TextBox();
            this.txtExpDate = new System.Windows.Forms.TextBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.txtInstType = new System.Windows.Forms.TextBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.lblExchange = new System.Windows.Forms.Label();
            this.txtExchange = new System.Windows.Forms.TextBox();
            this.lblInstType = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.rdbExcercise = new System.Windows.Forms.RadioButton();
            this.radWithdraw = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(6, 2);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 13);
            this.label8.TabIndex = 226;
            this.label8.Text = "Client Code";
            // 
            // txtClientId
            // 
            this.txtClientId.AcceptsTab = true;
            this.txtClientId.Enabled = false;
            this.txtClientId.Location = new System.Drawing.Point(6, 16);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(79, 21);
            this.txtClientId.TabIndex = 225;
            // 
            // lblOptType
            // 
            this.lblOptType.BackColor = System.Drawing.Color.Transparent;
            this.lblOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblOptType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOptType.Location = new System.Drawing.Point(548, 2);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(53, 13);
            this.lblOptType.TabIndex = 236;
            this.lblOptType.Text = "Opt.Type";
            // 
            // StrikePrice
            // 
            this.StrikePrice.AutoSize = true;
            this.StrikePrice.BackColor = System.Drawing.Color.Transparent;
            this.StrikePrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.StrikePrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.StrikePrice.Location = new System.Drawing.Point(461, 2);
            this.StrikePrice.Name = "StrikePrice";
            this.StrikePrice.Size = new System.Drawing.Size(60, 13);
            this.StrikePrice.TabIndex = 235;
            this.StrikePrice.Text = "Strike Price";
            // 
            // lblExpDate
            // 
            this.lblExpDate.BackColor = System.Drawing.Color.Transparent;
            this.lblExpDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblExpDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblExpDate.Location = new System.Drawing.Point(354, 2);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(65, 13);
            this.lblExpDate.TabIndex = 233;
            this.lblExpDate.Text = "Exp.Date";
            // 
            // lblSymbol
            // 
            this.lblSymbol.BackColor = System.Drawing.Color.Transparent;
            this.lblSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblSymbol.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSymbol.Location = new System.Drawing.Point(180, 2);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(49, 13);
            this.lblSymbol.TabIndex = 232;
            this.lblSymbol.Text = "Symbol";
            // 
            // txtoption
            // 
            this.txtoption.AcceptsTab = true;
            this.txtoption.Enabled = false;
            this.txtoption.Location = new System.Drawing.Point(548, 16);
            this.txtoption.Name = "txtoption";
            this.txtoption.Size = new System.Drawing.Size(79, 21);
            this.txtoption.TabIndex = 238;
            // 
            // txtStrike
            // 
            this.txtStrike.AcceptsTab = true;
            this.txtStrike.Enabled = false;
            this.txtStrike.Location = new System.Drawing.Point(461, 16);
            this.txtStrike.Name = "txtStrike";
            this.txtStrike.Size = new System.Drawing.Size(79, 21);
            this.txtStrike.TabIndex = 239;
            // 
            // txtExpDate
            // 
            this.txtExpDate.AcceptsTab = true;
            this.txtExpDate.Enabled = false;
            this.txtExpDate.Location = new System.Drawing.Point(354, 16);
            this.txtExpDate.Name = "txtExpDate";
            this.txtExpDate.Size = new System.Drawing.Size(99, 21);
            this.txtExpDate.TabIndex = 240;
            // 
            // txtSymbol
            // 
            this.txtSymbol.AcceptsTab = true;
            this.txtSymbol.Enabled = false;
            this.txtSymbol.Location = new System.Drawing.Point(180, 16);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(79, 21);
            this.txtSymbol.TabIndex = 241;
            // 
            // txtInstType
            // 
            this.txtInstType.AcceptsTab = true;
            this.txtInstType.Enabled = false;
            this.txtInstType.Location = new System.Drawing.Point(267, 16);
            this.txtInstType.Name = "txtInstType";
            this.txtInstType.Size = new System.Drawing.Size(79, 21);
            this.txtInstType.TabIndex = 242;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.BackColor = System.Drawing.Color.Transparent;
            this.lblQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblQty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblQty.Location = new System.Drawing.Point(635, 2);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(25, 13);
            this.lblQty.TabIndex = 243;
            this.lblQty.Text = "Qty";
            // 
            // txtQty
            // 
            this.txtQty.AcceptsTab = true;
            this.txtQty.Location = new System.Drawing.Point(635, 16);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(79, 21);
            this.txtQty.TabIndex = 244;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(591, 47);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(59, 22);
            this.btnSubmit.TabIndex = 245;
            this.btnSubmit.Text = "&Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // lblExchange
            // 
            this.lblExchange.BackColor = System.Drawing.Color.Transparent;
            this.lblExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblExchange.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblExchange.Location = new System.Drawing.Point(93, 2);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(70, 13);
            this.lblExchange.TabIndex = 246;
            this.lblExchange.Text = "Exchange";
            // 
            // txtExchange
            // 
            this.txtExchange.AcceptsTab = true;
            this.txtExchange.Enabled = false;
            this.txtExchange.Location = new System.Drawing.Point(93, 16);
            this.txtExchange.Name = "txtExchange";
            this.txtExchange.Size = new System.Drawing.Size(79, 21);
            this.txtExchange.TabIndex = 247;
            // 
            // lblInstType
            // 
            this.lblInstType.BackColor = System.Drawing.Color.Transparent;
            this.lblInstType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblInstType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInstType.Location = new System.Drawing.Point(267, 2);
            this.lblInstType.Name = "lblInstType";
            this.lblInstType.Size = new System.Drawing.Size(49, 13);
            this.lblInstType.TabIndex = 248;
            this.lblInstType.Text = "Inst.Type";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(656, 47);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(59, 22);
            this.btnClose.TabIndex = 249;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // rdbExcercise
            // 
            this.rdbExcercise.AutoSize = true;
            this.rdbExcercise.Checked = true;
            this.rdbExcercise.Location = new System.Drawing.Point(8, 43);
            this.rdbExcercise.Name = "rdbExcercise";
            this.rdbExcercise.Size = new System.Drawing.Size(65, 17);
            this.rdbExcercise.TabIndex = 250;
            this.rdbExcercise.TabStop = true;
            this.rdbExcercise.Text = "Exercise";
            this.rdbExcercise.UseVisualStyleBackColor = true;
            // 
            // radWithdraw
            // 
            this.radWithdraw.AutoSize = true;
            this.radWithdraw.Location = new System.Drawing.Point(75, 43);
            this.radWithdraw.Name = "radWithdraw";
            this.radWithdraw.Size = new System.Drawing.Size(71, 17);
            this.radWithdraw.TabIndex = 251;
            this.radWithdraw.Text = "Withdraw";
            this.radWithdraw.UseVisualStyleBackColor = true;
            // 
            // frmExercise
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.ClientSize = new System.Drawing.Size(717, 72);
            this.Controls.Add(this.radWithdraw);
            this.Controls.Add(this.rdbExcercise);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblInstType);
            this.Controls.Add(this.txtExchange);
            this.Controls.Add(this.lblExchange);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.txtInstType);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.txtExpDate);
            this.Controls.Add(this.txtStrike);
            this.Controls.Add(this.txtoption);
            this.Controls.Add(this.lblOptType);
            this.Controls.Add(this.StrikePrice);
            this.Controls.Add(this.lblExpDate);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtClientId);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExercise";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Exercise";
            this.Load += new System.EventHandler(this.frmExercise_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmExercise_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        public frmExercise(MdiTrading Mdi)
        {
            frmMdi = Mdi;
            InitializeComponent();
            frmMdi = Mdi;
        }
        private void frmExercise_Load(object sender, System.EventArgs e)
        {

        }
        public void FillData(OrderInfo OrderInfo)
        {
            ExcersiceOrderInfo = OrderInfo;
            // An instrument type beginning with "FUT" relabels the first option as Delivery and
            // disables Withdraw, so only one choice stays open. Any other type restores Exercise
            // and Withdraw.
            if (OrderInfo.SetGetInstType.StartsWith("FUT"))
            {
                rdbExcercise.Text = "Delivery";
                radWithdraw.Enabled = false;
            }
            else
            {
                rdbExcercise.Text = "Exercise";
                radWithdraw.Enabled = true;
            }
            // Each box is written only when its value is non-null, so a null field leaves that box
            // unchanged.
            if (OrderInfo.SetGetOrdering_client_id != null)
            {
                this.txtClientId.Text = OrderInfo.SetGetOrdering_client_id;
            }
            if (OrderInfo.SetGetExchange != null)
            {
                this.txtExchange.Text = OrderInfo.SetGetExchange;
            }
            if (OrderInfo.SetGetLookup_symbol != null)
            {
                this.txtSymbol.Text = OrderInfo.SetGetLookup_symbol;
            }
            if (OrderInfo.SetGetInstType != null)
            {
                this.txtInstType.Text = OrderInfo.SetGetInstType;
            }
            if (OrderInfo.SetGetExpDate != null)
            {
                // Formats as a two-digit day, abbreviated month name and two-digit year, using the
                // current culture's month names.
                this.txtExpDate.Text = ((DateTime)OrderInfo.SetGetExpDate).ToString("ddMMMyy");
            }
            if (OrderInfo.SetGetStrikePrice != null)
            {
                this.txtStrike.Text = OrderInfo.SetGetStrikePrice.ToString();
            }
            if (OrderInfo.SetGetStyle != null)
            {
                this.txtoption.Text = OrderInfo.SetGetStyle;
            }
            if (OrderInfo.SetGetQty != null)
            {
                // The quantity box is prefilled with the net position, which Submit also uses as
                // the upper limit.
                this.txtQty.Text = OrderInfo.SetGetQty.ToString();
            }
        }

        private void btnSubmit_Click(object sender, System.EventArgs e)
        {
            // Text that is empty or only whitespace is refused before any parsing.
            if (txtQty.Text.Trim() == "")
            {
                MessageBox.Show("Please enter the quntity", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtQty.Focus();
                return;
            }
            // The quantity entered is checked against the net position loaded in FillData. For
            // example, with a position of 100, an entry of 150 is refused and 100 passes.
            // Non-integer text is refused with a message.
            int iQty;
            if (!int.TryParse(txtQty.Text, out iQty))
            {
                MessageBox.Show("Please enter a valid quantity", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtQty.Focus();
                return;
            }
            if (Convert.ToInt32(ExcersiceOrderInfo.SetGetQty) < iQty)
            {
                MessageBox.Show("Exersise order quantity cannot be greater than net position", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtQty.Focus();
                return;
            }
            string strMessage = "";
            string strExeDlv = "";
            if (rdbExcercise.Checked)
            {
                strExeDlv = "exercise";
            }
            else
            {
                strExeDlv = "withdraw exercise";
            }
            strMessage = "Are you sure you want to exercise the the position?";
            // Only No aborts. Yes, or any other result, goes on to build and send the request.
            DialogResult msg = MessageBox.Show(strMessage, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            if (msg == DialogResult.No)
            {
                return;
            }
            PositionMaintenanceReqDTO excReq = new PositionMaintenanceReqDTO();
            PositionMaintenanceResponseDTO excResp = new PositionMaintenanceResponseDTO();
            excReq.setOrderingUserCode(txtClientId.Text.Trim());
            excReq.setVenueCode(txtExchange.Text.Trim());
            excReq.setEnteringUserCode(MdiTrading.loginID);
            excReq.setVenueScripCode(ExcersiceOrderInfo.SetGetScripCode);
            // The quantity was already checked as an integer above, so this conversion of the same
            // text gives the same value.
            excReq.setQty(Convert.ToDouble(txtQty.Text.Trim()));
            // Request type: exercise on an instrument type beginning with "OPT" gives 1, and
            // exercise on any other type (the Delivery case) gives 6. Withdraw gives 2, which
            // FillData makes reachable only for non-"FUT" types.
            if (rdbExcercise.Checked)
            {
                if (ExcersiceOrderInfo.SetGetInstType.StartsWith("OPT"))
                {
                    excReq.setRequestType(1);
                }
                else
                {
                    excReq.setRequestType(6);
                }
            }
            else
            {
                excReq.setRequestType(2);
            }
            excReq.setMktPhaseCD(1);
            // The role ID string must parse as an integer or this throws. For example, role 60 or
            // above sends channel 3, and role 59 sends channel 4.
            if (int.Parse(MdiTrading.UserDetails.SetGetRoleID) >= 60)
            {
                excReq.setChannel(3);
            }
            else
            {
                excReq.setChannel(4);
            }
            // The product type, buy/sell side and order source are copied from the stored position
            // as integers, not read from the form.
            excReq.setProductType((int)ExcersiceOrderInfo.SetGetProduct_type);
            excReq.setBuySell((int)ExcersiceOrderInfo.SetGetBuy_sell);
            if (!Modify)
            {
                excReq.setOrderType((int)OrderType.ExcersiceOrder);
            }
            else
            {
                excReq.setOrderType((int)OrderType.ModifyExcersiceOrder);
            }
            excReq.setOrderSource((int)ExcersiceOrderInfo.SetGetorder_source);
            // The header carries the login's session key and ID for the service to match the
            // request to the user.
            excReq.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            excReq.getDTOHeader().setLoginID(MdiTrading.loginID);
            // Only modify requests carry a request ID, taken from the stored position.
            if (Modify)
            {
                excReq.setRequestID(Convert.ToInt64(ExcersiceOrderInfo.SetGetReqId));
            }
            // This is a blocking call on the UI thread, and its result is cast to the position
            // maintenance response type.
            excResp = (PositionMaintenanceResponseDTO)MdiTrading.ltOMSService.placePositionMaintenanceRequest(excReq);
            int iError = excResp.getDTOHeader().getErrorCode();
            // On success the form closes. On failure it stays open with the entered values, so the
            // user can correct them and submit again.
            if (iError == 0)
            {
                this.Close();
            }
            else
            {
                // A code found in the error table is shown to the user and logged with its text.
                // An unknown code is only logged as a number, and no message box appears.
                if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(iError))
                {
                    MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[iError], "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exercise Failed:" + MdiTrading.ErrCodes.m_Errorcode[iError]);
                }
                else
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exercise Failed:" + iError);
                }
            }
        }

        private void frmExercise_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Because KeyPreview is set, Escape reaches the form even when a text box has focus.
            // It closes the form without sending anything.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}

/*
 * Checks a new password locally, then sends it to the order server as a change-password request
 * under the current login and session key. The OK button runs Change, which returns null on
 * success or else the text to show. The dialog stays open on an error and closes with OK after a
 * success. Request type 2 changes the transaction password and type 1 the login password.
 */
using System;
using System.Windows.Forms;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.AS.Request;
using OMSMessagingAPI.Messages.AS.Response;

namespace Trading
{
    /// <summary>
    /// Changes the login password (request type 1) or, where allowed, the transaction password (type 2)
    /// through the order server's change-password request.
    /// </summary>
    public class ChangePassword : Form
    {
        private MdiTrading m_frmMdi;
        private Label lblOld;
        private Label lblNew;
        private Label lblConfirm;
        private TextBox txtOldPassword;
        private TextBox txtNewPassword;
        private TextBox txtConfirmPassword;
        private CheckBox chkTransPassword;
        private Button btnOK;
        private Button btnCancel;

        public ChangePassword(bool allowTransPwd, MdiTrading frmMdi)
        {
            m_frmMdi = frmMdi;
            InitializeComponent();
            // While hidden, the box cannot be ticked, so the OK button then changes only the login
            // password.
            chkTransPassword.Visible = allowTransPwd;
        }

        private void InitializeComponent()
        {
            this.lblOld = new Label();
            this.lblNew = new Label();
            this.lblConfirm = new Label();
            this.txtOldPassword = new TextBox();
            this.txtNewPassword = new TextBox();
            this.txtConfirmPassword = new TextBox();
            this.chkTransPassword = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblOld.AutoSize = true;
            this.lblOld.Location = new System.Drawing.Point(20, 22);
            this.lblOld.Text = "Old password";
            this.lblNew.AutoSize = true;
            this.lblNew.Location = new System.Drawing.Point(20, 54);
            this.lblNew.Text = "New password";
            this.lblConfirm.AutoSize = true;
            this.lblConfirm.Location = new System.Drawing.Point(20, 86);
            this.lblConfirm.Text = "Confirm password";
            this.txtOldPassword.Location = new System.Drawing.Point(130, 19);
            this.txtOldPassword.Size = new System.Drawing.Size(150, 20);
            this.txtOldPassword.PasswordChar = '*';
            this.txtOldPassword.TabIndex = 0;
            this.txtNewPassword.Location = new System.Drawing.Point(130, 51);
            this.txtNewPassword.Size = new System.Drawing.Size(150, 20);
            this.txtNewPassword.PasswordChar = '*';
            this.txtNewPassword.TabIndex = 1;
            this.txtConfirmPassword.Location = new System.Drawing.Point(130, 83);
            this.txtConfirmPassword.Size = new System.Drawing.Size(150, 20);
            this.txtConfirmPassword.PasswordChar = '*';
            this.txtConfirmPassword.TabIndex = 2;
            this.chkTransPassword.AutoSize = true;
            this.chkTransPassword.Location = new System.Drawing.Point(130, 112);
            this.chkTransPassword.Text = "Transaction password";
            this.chkTransPassword.TabIndex = 3;
            this.btnOK.Location = new System.Drawing.Point(120, 140);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "&OK";
            this.btnOK.TabIndex = 4;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new System.Drawing.Point(205, 140);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.TabIndex = 5;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 180);
            this.Controls.AddRange(new Control[] { lblOld, lblNew, lblConfirm, txtOldPassword, txtNewPassword, txtConfirmPassword, chkTransPassword, btnOK, btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePassword";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Change Password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string error = Change(txtOldPassword.Text, txtNewPassword.Text, txtConfirmPassword.Text, chkTransPassword.Checked);
            // An error keeps the dialog open with the fields as typed, so the user can correct
            // them and retry.
            if (error != null)
            {
                MessageBox.Show(error, MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }
            MessageBox.Show("Password changed.", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Sends the change; returns null when the server accepts it, else the text to show.
        /// </summary>
        public string Change(string oldPassword, string newPassword, string confirm, bool transPassword)
        {
            // The checks run in order and the first failure is returned. For old "a", new "b" and
            // confirm "c", the mismatch text comes back and nothing is sent.
            if (oldPassword == "" || newPassword == "")
                return "Enter the old and the new password.";
            if (newPassword != confirm)
                return "The new password and its confirmation differ.";
            if (newPassword == oldPassword)
                return "The new password must differ from the old one.";
            ChangePasswordRequestDTO req = OMSDTOFactory.getInstance().getChangePasswordRequestDTO();
            req.getDTOHeader().setLoginID(MdiTrading.loginID);
            req.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            req.setRequestType(transPassword ? 2 : 1);
            req.setOldPassword(oldPassword);
            req.setNewPassword(newPassword);
            try
            {
                ChangePasswordResponseDTO resp = (ChangePasswordResponseDTO)MdiTrading.ltOMSService.changePassword(req);
                // Zero means success. Any other code is looked up in the shared error table; a
                // code missing from it, say 7, gives "Password not changed (7)."
                int code = resp.getDTOHeader().getErrorCode();
                if (code == 0)
                {
                    // The lock screen compares with the login password kept from the login.
                    if (!transPassword)
                        MdiTrading.UserDetails.m_Pwd = newPassword;
                    return null;
                }
                if (MdiTrading.ErrCodes != null && MdiTrading.ErrCodes.m_Errorcode != null && MdiTrading.ErrCodes.m_Errorcode.ContainsKey(code))
                    return MdiTrading.ErrCodes.m_Errorcode[code];
                return "Password not changed (" + code + ").";
            }
            catch (Exception ex)
            {
                // A thrown call is logged and its message is added to the returned text, so the
                // exception never reaches the caller.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "ChangePassword: " + ex.Message);
                return "The order server does not answer. " + ex.Message;
            }
        }
    }
}

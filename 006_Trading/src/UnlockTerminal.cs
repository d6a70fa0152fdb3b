using System;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// The lock screen (File / Lock terminal, or the idle lock): it stays up until the logged-in
    /// user's password is entered; Exit ends the program.
    /// </summary>
    public partial class UnlockTerminal : Form
    {
        private bool bUnlocked;

        public UnlockTerminal()
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            txtUserID.ReadOnly = true;
            AcceptButton = btnUnlock;
        }

        private void btnUnlock_Click(object sender, EventArgs e)
        {
            if (MdiTrading.UserDetails != null && txtPassword.Text == MdiTrading.UserDetails.m_Pwd)
            {
                bUnlocked = true;
                lblMessage.Text = "";
                Close();
            }
            else
            {
                lblMessage.Text = "Invalid password.";
                txtPassword.Text = "";
                txtPassword.Focus();
            }
        }

        // Exit is the main window's File > Exit, asked once this dialog is down (a window under a dialog does not
        // close): the lock's caller takes Abort to it and, cancelled there, locks again.
        private void btnExit_Click(object sender, EventArgs e)
        {
            bUnlocked = true;
            lblMessage.Text = "";
            DialogResult = DialogResult.Abort;
        }

        /// <summary>The dialog closes only through Unlock or Exit; it is reused for the next lock.</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!bUnlocked && e.CloseReason == CloseReason.UserClosing)
                e.Cancel = true;
            bUnlocked = false;
            base.OnFormClosing(e);
        }
    }
}

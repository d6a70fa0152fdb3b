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

        // As File > Exit once this dialog is down (a window under a dialog does not close): the main window asks
        // before the program ends; cancelled there, the lock comes back.
        private void btnExit_Click(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form is MdiTrading)
                {
                    EventHandler exit = null;
                    exit = delegate
                    {
                        if (Modal)
                            return;
                        Application.Idle -= exit;
                        form.Close();
                        if (!form.IsDisposed)
                            ShowDialog();
                    };
                    Application.Idle += exit;
                    bUnlocked = true;
                    Close();
                    return;
                }
            }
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

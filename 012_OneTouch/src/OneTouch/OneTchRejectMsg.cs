/*
 * Dialog that collects a reject reason. OK or Return copies the text box into a stored string and
 * closes the form; Cancel or Escape sets Is_Cancled and closes it. GetRejectMsg reads the stored
 * string back.
 */
using System;
using System.Windows.Forms;

namespace OneTouch
{
    public partial class OneTchRejectMsg : Form
    {
        public OneTchRejectMsg()
        {
            InitializeComponent();
            // Replaces the icon that InitializeComponent loaded from resources with the running
            // executable's icon.
            this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
        }
        /// <summary>
        /// Stays empty until SetRejectMsg copies the text box, so a cancelled dialog leaves an
        /// empty reason.
        /// </summary>
        private string strRejectMsg = "";
        public bool Is_Cancled = false;
        public void SetRejectMsg()
        {
            strRejectMsg = txtRejectOneTchMsg.Text;
        }

        public string GetRejectMsg()
        {
            txtRejectOneTchMsg.Focus();
            return strRejectMsg;
        }

        private void btnMsgOK_Click(object sender, EventArgs e)
        {
            SetRejectMsg();
            this.Close();
        }

        private void btnMsgCancel_Click(object sender, EventArgs e)
        {
            Is_Cancled = true;
            this.Close();
        }

        private void OneTchRejectMsg_KeyDown(object sender, KeyEventArgs e)
        {
            // The form gets these keys before the text box because KeyPreview is set in the
            // designer; the click handlers ignore their null arguments.
            if (e.KeyCode == Keys.Return)
                btnMsgOK_Click(null, null);
            if (e.KeyCode == Keys.Escape)
                btnMsgCancel_Click(null, null);
        }
    }
}

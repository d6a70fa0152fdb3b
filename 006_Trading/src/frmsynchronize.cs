using System;
using System.Windows.Forms;
using OMSMessagingAPI.Messages;

namespace Trading
{
    /// <summary>
    /// Tools / Synchronize: asks the order server again for its messages of a serial number range
    /// (OmsMessageSync) and passes each to the order listener, so the order book catches up with
    /// messages it missed.
    /// </summary>
    public partial class frmsynchronize : Form
    {
        private MdiTrading frmMdi;

        public frmsynchronize(MdiTrading objMdi)
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            frmMdi = objMdi;
            // To 0 asks for every message after From, as the cache's own catch-up does.
            txtTo.Text = "0";
        }

        private void btnSynchronize_Click(object sender, EventArgs e)
        {
            long lFrom, lTo;
            if (!long.TryParse(txtFrom.Text.Trim(), out lFrom) || !long.TryParse(txtTo.Text.Trim(), out lTo) || (lTo != 0 && lFrom > lTo))
            {
                lblStatus.Text = "Enter a serial number range (To 0: up to the latest).";
                return;
            }
            btnSynchronize.Enabled = false;
            try
            {
                OMSDTO[] messages = new OmsMessageSync().getOMSMessages(lFrom, lTo, "");
                foreach (OMSDTO message in messages ?? new OMSDTO[0])
                {
                    frmMdi.m_OmsListener.OnMessageReceived(message);
                }
                lblStatus.Text = (messages == null ? 0 : messages.Length) + " message(s) synchronized.";
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in synchronize messages : " + ex.Message);
                lblStatus.Text = "Synchronization failed.";
            }
            btnSynchronize.Enabled = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

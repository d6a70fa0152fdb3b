/*
 * Displays MdiTrading.m_ServerTime as a time and a long date. A WinForms timer refreshes it once a
 * second, starting when the form is built and stopping when it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>A small always-on-top clock showing the server time (MdiTrading.m_ServerTime).</summary>
    public partial class frmClock : Form
    {
        private Timer tmrClock;

        public frmClock()
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            lblTime.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            tmrClock = new Timer();
            tmrClock.Interval = 1000;
            tmrClock.Tick += new EventHandler(tmrClock_Tick);
            // Called once directly so the labels show a time at once rather than a second later at
            // the first tick.
            tmrClock_Tick(null, null);
            tmrClock.Start();
        }

        private void tmrClock_Tick(object sender, EventArgs e)
        {
            DateTime now = MdiTrading.m_ServerTime;
            lblTime.Text = now.ToString("HH:mm:ss");
            lblDate.Text = now.ToString("dddd, dd MMM yyyy");
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            tmrClock.Stop();
            base.OnFormClosed(e);
        }
    }
}

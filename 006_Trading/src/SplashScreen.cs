/*
 * Builds a borderless, white, centred window whose title is the upper-cased application name, with
 * a label below it for progress text. The constructor shows and repaints the window at once, so it
 * appears as soon as it is created. setSplashMessage and KillSplashScreen switch to the window's
 * own thread with Invoke when called from another thread, then set the text or close the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IBSplash
{
    /// <summary>
    /// The start-up window shown while LoadAll runs on the UI thread; each message repaints it at once.
    /// </summary>
    public class SplashScreen : Form
    {
        private Label lblTitle;
        private Label lblMessage;

        public SplashScreen()
        {
            this.lblTitle = new Label();
            this.lblMessage = new Label();
            this.SuspendLayout();
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold);
            this.lblTitle.Location = new Point(20, 30);
            this.lblTitle.Size = new Size(380, 40);
            this.lblTitle.Text = Trading.MdiTrading.AppName.ToUpper();
            this.lblMessage.Location = new Point(20, 120);
            this.lblMessage.Size = new Size(380, 40);
            this.ClientSize = new Size(420, 180);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.BackColor = Color.White;
            this.Name = "SplashScreen";
            this.ResumeLayout(false);
            this.Show();
            // Refresh paints immediately rather than waiting for the message loop, so the window
            // is visible even while the UI thread is busy loading.
            this.Refresh();
        }

        public void setSplashMessage(string message)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks until the UI thread runs this same method again; there
                // InvokeRequired is false and the label is set directly.
                this.Invoke(new Action<string>(setSplashMessage), message);
                return;
            }
            lblMessage.Text = message;
            this.Refresh();
        }

        public void KillSplashScreen()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(KillSplashScreen));
                return;
            }
            this.Close();
            // Close then Dispose releases the window and its controls; the instance must not be
            // used after this call.
            this.Dispose();
        }
    }
}

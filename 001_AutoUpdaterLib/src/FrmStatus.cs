/*
 * Shows a small fixed tool window, centred and on top of other windows, with a status label above
 * a marquee progress bar and no control box or taskbar button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AutoUpdaterLib
{
    /// <summary>
    /// Splash Window Shown While the New Version is Downloaded and Extracted
    /// </summary>
    public class FrmStatus : Form
    {
        private Label lblStatus;
        private ProgressBar pbStatus;

        public FrmStatus()
        {
            lblStatus = new Label();
            pbStatus = new ProgressBar();
            lblStatus.Text = "Downloading New Version, Please Wait...";
            lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            lblStatus.SetBounds(10, 15, 330, 25);
            // Marquee style animates without a value, since no progress amount is ever set.
            pbStatus.Style = ProgressBarStyle.Marquee;
            pbStatus.SetBounds(10, 50, 330, 20);
            this.Controls.Add(lblStatus);
            this.Controls.Add(pbStatus);
            this.ClientSize = new Size(350, 85);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Auto Update";
        }
    }
}

/*
 * Asks the user whether to apply an available update now or later and reports the choice through
 * the public UpdateStatus string. The constructor builds the controls and wires their handlers.
 * The caller then calls EnableUpdateNowUpdateLaterBtn to set the message and, for a forced update,
 * block postponing, shows the form, and reads UpdateStatus after it closes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace AutoUpdaterLib
{
    /// <summary>
    /// Auto Update Window: Asks the User Whether to Update Now or Later; UpdateStatus Gives "UpdateNow", "UpdateLater" or ""
    /// </summary>
    public class UpdaterForm : Form
    {
        public string UpdateStatus;
        private string ReleaseNoteUrl;
        private Label lblMessage;
        private LinkLabel lnkReleaseNote;
        private Button btnUpdateNow;
        private Button btnUpdateLater;

        public UpdaterForm(string releaseNoteUrl)
        {
            // Stays empty unless a button closes the form, so closing it any other way reports
            // neither choice.
            this.UpdateStatus = "";
            this.ReleaseNoteUrl = releaseNoteUrl;
            lblMessage = new Label();
            lnkReleaseNote = new LinkLabel();
            btnUpdateNow = new Button();
            btnUpdateLater = new Button();

            lblMessage.BackColor = Color.Transparent;
            lblMessage.SetBounds(15, 15, 370, 40);
            lnkReleaseNote.Text = "Release Notes";
            lnkReleaseNote.BackColor = Color.Transparent;
            lnkReleaseNote.SetBounds(15, 60, 150, 20);
            // The link shows only when a URL was given, so the click handler runs only with a
            // non-empty ReleaseNoteUrl.
            lnkReleaseNote.Visible = Operators.CompareString(releaseNoteUrl, "", false) != 0;
            lnkReleaseNote.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkReleaseNote_LinkClicked);
            btnUpdateNow.Name = "btnUpdateNow";
            btnUpdateNow.Text = "Update Now";
            btnUpdateNow.SetBounds(175, 95, 100, 28);
            btnUpdateNow.Click += new EventHandler(this.btnUpdateNow_Click);
            btnUpdateLater.Name = "btnUpdateLater";
            btnUpdateLater.Text = "Update Later";
            btnUpdateLater.SetBounds(285, 95, 100, 28);
            btnUpdateLater.Click += new EventHandler(this.btnUpdateLater_Click);

            this.Controls.AddRange(new Control[] { lblMessage, lnkReleaseNote, btnUpdateNow, btnUpdateLater });
            this.ClientSize = new Size(400, 135);
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            // Pressing Enter acts as a click on Update Now.
            this.AcceptButton = btnUpdateNow;
            this.Text = "Auto Update";
        }

        /// <summary>
        /// This Function Shows Which Update (Major or Minor) is Available; a Forced Update Cannot be Postponed
        /// </summary>
        /// <param name="VersionValue">"Major" or "Minor"</param>
        /// <param name="Forcefullupdate">True Disables Update Later</param>
        public void EnableUpdateNowUpdateLaterBtn(string VersionValue, bool Forcefullupdate)
        {
            lblMessage.Text = "A New " + VersionValue + " Version of the Application is Available.";
            btnUpdateNow.Enabled = true;
            // A forced update disables Update Later and removes the control box, which leaves
            // Update Now as the only button that closes the form.
            btnUpdateLater.Enabled = !Forcefullupdate;
            this.ControlBox = !Forcefullupdate;
        }

        private void btnUpdateNow_Click(object sender, EventArgs e)
        {
            // Set before Close so the caller can read the choice once the form has closed.
            UpdateStatus = "UpdateNow";
            this.Close();
        }

        private void btnUpdateLater_Click(object sender, EventArgs e)
        {
            UpdateStatus = "UpdateLater";
            this.Close();
        }

        private void lnkReleaseNote_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands the URL to Process.Start, which opens it with whatever the system associates
            // with it.
            Process.Start(ReleaseNoteUrl);
        }
    }
}

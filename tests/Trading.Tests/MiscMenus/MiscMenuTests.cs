using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Trading.Tests.Forms;
using Xunit;

namespace Trading.Tests.MiscMenus
{
    /// <summary>The main window's Help and Tools items (issue 12) as their handlers run them.</summary>
    [Collection("WinForms")]
    public class MiscMenuTests
    {
        // Help / Check for Updates: the updater reaches the download centre stand-in, compares its Update.Xml with the
        // shipped config\Update.xml and finds no update (-1) without a warning box.
        [Fact]
        public void CheckForUpdatesFindsTheInstalledVersionCurrent()
        {
            MdiTrading mdi = TheProgram.Mdi;
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            DownloadCentre.Server server = new DownloadCentre.Server(url + "/", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "download"));
            server.Start();
            MdiTrading.AppPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            MdiTrading.m_downloadCenter = url;
            List<string> boxes = new List<string>();
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) { boxes.Add(m.Text); m.Close(); } };
            closer.Start();
            int check = (int)typeof(MdiTrading).GetMethod("CheckUpdate").Invoke(mdi, null);
            closer.Dispose();
            server.Stop();

            Assert.Equal(-1, check);
            Assert.Empty(boxes);
        }

        // Issue 35: Tools / Shortcut Key Setup names the keys the main window binds to Buy and Sell, the numeric pad's + and -.
        [Fact]
        public void ShortcutKeySetupNamesTheBuyAndSellKeys()
        {
            using (ShortcutKeySetUp setup = new ShortcutKeySetUp(TheProgram.Mdi))
                Assert.StartsWith("Buy (Num +) / Sell (Num -)", setup.Controls.Find("chkShortcut", true)[0].Text);
        }

        // Tools / Chat: the chat window opens for the user; the chat's close request closes it again.
        [Fact]
        public void ChatOpensTheUsersChatWindow()
        {
            MdiTrading mdi = TheProgram.Mdi;
            TheProgram.Call(mdi, "mnuChat_Click", null, EventArgs.Empty);
            GTLChat.GTLChat chat = mdi.frmchat;

            Assert.True(chat.Visible);
            Assert.Equal("TRADER1", chat.UserCode);
            chat.CloseChat(1);
            Assert.Null(mdi.frmchat);

            // Issue 27: closed by the user, the chat opens again from the menu.
            TheProgram.Call(mdi, "mnuChat_Click", null, EventArgs.Empty);
            mdi.frmchat.Close();
            TheProgram.Call(mdi, "mnuChat_Click", null, EventArgs.Empty);
            Assert.True(mdi.frmchat.Visible);
            mdi.frmchat.CloseChat(1);
        }

        // Issue 27: Help / Flip Special opens its page also after What Is New was opened and hidden again.
        [Fact]
        public void FlipSpecialOpensAfterWhatIsNewWasHidden()
        {
            MdiTrading mdi = TheProgram.Mdi;
            mdi.URL_Dict["FlipSpecial"] = "";
            TheProgram.Call(mdi, "mnuWhatisNew_Click", null, EventArgs.Empty);
            TheProgram.Call(mdi, "mnuWhatisNew_Click", null, EventArgs.Empty);
            TheProgram.Call(mdi, "mnuEntertainment_Click", null, EventArgs.Empty);
            StartupScreen[] pages = Application.OpenForms.OfType<StartupScreen>().ToArray();
            Assert.Contains(pages, p => p.Visible && p.Text == "FlipSpecial");
            foreach (StartupScreen page in pages)
                page.Close();
        }

        // Issue 27: an alert popup (the notifier the start builds) shows its message and hides again.
        [Fact]
        public void AlertPopupShowsItsMessageAndHidesAgain()
        {
            MdiTrading mdi = TheProgram.Mdi;
            TheProgram.Call(mdi, "CreatePopUpNotify");
            MsgStruct alert = new MsgStruct();
            alert.Msg = " LT Price of INFY is Greater Than 1.00";
            alert.MsgTitle = "Alert";
            mdi.ShowPopUpNotify(alert);
            NotifyWindow popup = TheProgram.Field<NotifyWindow>(mdi, "m_Notifier");
            Assert.True(popup.Visible);
            Assert.Equal(alert.Msg, popup.lbl_Text.Text);
            popup.HideForm();
            Assert.False(popup.Visible);
        }

        // Tools / Shortcut Key Setup: the order window choice saved is the one the dialog (and Buy/Sell) read next time.
        [Fact]
        public void ShortcutKeySetupKeepsTheSavedOrderWindowChoice()
        {
            MdiTrading mdi = TheProgram.Mdi;
            MdiTrading.AppPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            // The user's profile folder, as the login's SaveAndRestore2 makes it.
            Directory.CreateDirectory(Path.Combine(MdiTrading.AppPath, "Profile"));
            ShortcutKeySetUp dialog = new ShortcutKeySetUp(mdi);
            dialog.Deserialize();
            TheProgram.Field<CheckBox>(dialog, "chkShortcut").Checked = true;
            TheProgram.Field<RadioButton>(dialog, "rdbtn3").Checked = true;
            TheProgram.Call(dialog, "btnSave_Click", null, EventArgs.Empty);

            ShortcutKeySetUp reopened = new ShortcutKeySetUp(mdi);
            reopened.Deserialize();
            Assert.True(TheProgram.Field<CheckBox>(reopened, "chkShortcut").Checked);
            Assert.True(TheProgram.Field<RadioButton>(reopened, "rdbtn3").Checked);
            TheProgram.Field<CheckBox>(reopened, "chkShortcut").Checked = false;
            reopened.rdbtn1Set();
            TheProgram.Call(reopened, "btnSave_Click", null, EventArgs.Empty);
        }

        // Tools / Settings / Test Connection: a download centre address that is no URI (a typo) shows as a failed
        // connection; it was thrown on the test's own thread, which ended the program.
        [Fact]
        public void TestConnectionShowsADownloadCentreAddressThatIsNoUriAsFailed()
        {
            MdiTrading mdi = TheProgram.Mdi;
            using (TestConnectionForm test = new TestConnectionForm { m_down = "127.0.0.1:80 81" })
            {
                System.Threading.Thread th = new System.Threading.Thread(test.testDownloadConnection);
                th.Start();
                th.Join();
                Assert.Equal(false, test.fgcTestConnection.GetData(4, "status"));
            }
        }

        // Tool bar / Change Themes: the dialog lists the colour schemes of config\FlipTheme.xml (read as LoadAll reads
        // them) with the preview image of config\ThemesImage.
        [Fact]
        public void ChangeThemesListsTheColourSchemesWithTheirPreview()
        {
            MdiTrading mdi = TheProgram.Mdi;
            MdiTrading.AppPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            if (MdiTrading.DicTeamsettings.Count == 0)
                new ThemesSettings().LoadThemessettings();
            List<string> schemes = null;
            System.Drawing.Image preview = null;
            Timer reader = new Timer { Interval = 200 };
            reader.Tick += (s, e) =>
            {
                foreach (ApplyThemes dialog in Application.OpenForms.OfType<ApplyThemes>().ToArray())
                {
                    schemes = TheProgram.Field<ComboBox>(dialog, "cmbColorScheme").Items.Cast<object>().Select(o => o.ToString()).ToList();
                    preview = TheProgram.Field<PictureBox>(dialog, "pictureboxThemes").Image;
                    dialog.Close();
                }
            };
            reader.Start();
            TheProgram.Call(mdi, "btnThemes_Click", null, EventArgs.Empty);
            reader.Dispose();

            Assert.Equal(new[] { "Default", "Blue" }, schemes);
            Assert.NotNull(preview);
        }
    }
}

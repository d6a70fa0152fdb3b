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
    /// <summary>The main window's Help and Tools items as their handlers run them.</summary>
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

        // Tools / Shortcut Key Setup names the keys the main window binds to Buy and Sell, the numeric pad's + and -.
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

            // Closed by the user, the chat opens again from the menu.
            TheProgram.Call(mdi, "mnuChat_Click", null, EventArgs.Empty);
            mdi.frmchat.Close();
            TheProgram.Call(mdi, "mnuChat_Click", null, EventArgs.Empty);
            Assert.True(mdi.frmchat.Visible);
            mdi.frmchat.CloseChat(1);
        }

        // Help / Flip Special opens its page also after What Is New was opened and hidden again.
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

        // An alert popup (the notifier the start builds) shows its message, all its lines, and hides again.
        [Fact]
        public void AlertPopupShowsItsMessageAndHidesAgain()
        {
            MdiTrading mdi = TheProgram.Mdi;
            TheProgram.Call(mdi, "CreatePopUpNotify");
            MsgStruct alert = new MsgStruct();
            alert.Msg = " LT Price of INFY is Greater Than 1.00 - 01:15:26";
            alert.MsgTitle = "Alert";
            mdi.ShowPopUpNotify(alert);
            NotifyWindow popup = TheProgram.Field<NotifyWindow>(mdi, "m_Notifier");
            Assert.True(popup.Visible);
            Assert.Equal(alert.Msg, popup.lbl_Text.Text);
            Assert.True(popup.lbl_Text.Height >= 3 * popup.lbl_Text.Font.Height); // the wrapped lines show, not the first alone
            popup.HideForm();
            Assert.False(popup.Visible);
        }

        // The alert popup is drawn on an opaque, light image of its size (black text stays readable).
        [Fact]
        public void AlertPopupIsDrawnOnALightOpaqueImage()
        {
            MdiTrading mdi = TheProgram.Mdi;
            TheProgram.Call(mdi, "CreatePopUpNotify");
            System.Drawing.Bitmap image = TheProgram.Field<System.Drawing.Bitmap>(TheProgram.Field<NotifyWindow>(mdi, "m_Notifier"), "m_PopupBmp");
            System.Drawing.Color pixel = image.GetPixel(100, 57);
            Assert.Equal(new System.Drawing.Size(201, 114), image.Size);
            Assert.Equal(255, pixel.A);
            Assert.True(pixel.GetBrightness() > 0.8);
        }

        // Help / System Information shows the process's own memory (Environment.WorkingSet is 0 under Mono).
        [Fact]
        public void SystemInformationShowsTheProcessMemory()
        {
            using (SystemInformation info = new SystemInformation())
            {
                info.SystemMemInfo();
                C1.Win.C1FlexGrid.Classic.C1FlexGridClassic grid = TheProgram.Field<C1.Win.C1FlexGrid.Classic.C1FlexGridClassic>(info, "fgcSystemInfo");
                int row = Enumerable.Range(1, grid.Rows - 1).First(r => (string)grid.GetData(r, "item") == "Process Memory");
                Assert.NotEqual("0 MB", grid.GetData(row, "value"));
            }
        }

        // Help Topics finds the help file under the name it downloads it as,
        // so once downloaded it is opened, not downloaded again.
        [Fact]
        public void HelpTopicsOpensTheHelpFileItDownloaded()
        {
            MdiTrading mdi = TheProgram.Mdi;
            string web = Path.Combine(Path.GetTempPath(), "help" + Guid.NewGuid().ToString("N"));
            // The download centre serves a file by its name (the help's Flip/FLIP.CHM).
            Directory.CreateDirectory(web);
            File.WriteAllText(Path.Combine(web, "FLIP.CHM"), "help");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "download", "CompanySettings.xml"), Path.Combine(web, "CompanySettings.xml"));
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            DownloadCentre.Server server = new DownloadCentre.Server(url + "/", web);
            server.Start();
            MdiTrading.AppPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            MdiTrading.m_downloadCenter = url;
            // Mono has no help viewer: it says so in a message box, closed here.
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) m.Close(); };
            closer.Start();
            try
            {
                TheProgram.Call(mdi, "DownloadHelpfile");
                System.Threading.Thread download = TheProgram.Field<System.Threading.Thread>(mdi, "Help_Thrd");
                TheProgram.Call(mdi, "OnHelpTopic_Click", null, EventArgs.Empty);
                Assert.Same(download, TheProgram.Field<System.Threading.Thread>(mdi, "Help_Thrd"));
            }
            finally
            {
                closer.Dispose();
                server.Stop();
                File.Delete(Path.Combine(MdiTrading.AppPath, "config", "FLIP.CHM"));
                Directory.Delete(web, true);
            }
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

        // Test Connection's market intelligence row for the web service address given (row 3's status).
        private static bool TestMarketIntelligence(string address)
        {
            string screens = MdiTrading.Flip_WebRefSummary_WsSummary;
            try
            {
                using (TestConnectionForm test = new TestConnectionForm { m_market = address })
                {
                    System.Threading.Thread th = new System.Threading.Thread(test.testMarketIntelligence);
                    th.Start();
                    th.Join();
                    return (bool)test.fgcTestConnection.GetData(3, "status");
                }
            }
            finally
            {
                MdiTrading.Flip_WebRefSummary_WsSummary = screens;
            }
        }

        // Tools / Settings / Test Connection: the market intelligence server shows as connected while its web service
        // answers and as failed once it is down (it showed connected whatever the address).
        [Fact]
        public void TestConnectionShowsTheMarketIntelligenceServerDownAsFailed()
        {
            MdiTrading mdi = TheProgram.Mdi;
            var server = FormsTests.StartWebService();
            string address = MdiTrading.m_MIWebService;
            bool up = true;
            try
            {
                Assert.True(TestMarketIntelligence(address));
                server.Stop();
                up = false;
                Assert.False(TestMarketIntelligence(address));
            }
            finally
            {
                if (up)
                    server.Stop();
            }
        }

        // Test Connection of another web service address (a typo, then the settings cancelled) leaves the address the market
        // intelligence screens ask (they asked the tested one for the rest of the session).
        [Fact]
        public void TestConnectionLeavesTheWebServiceTheScreensAsk()
        {
            MdiTrading mdi = TheProgram.Mdi;
            string login = MdiTrading.m_MIWebService, kept = MdiTrading.Flip_WebRefSummary_WsSummary;
            try
            {
                // The address the login chose.
                MdiTrading.m_MIWebService = "http://127.0.0.1:8082/";
                string screens = new Trading.WebRefSummary.WsSummary().Url;
                using (TestConnectionForm test = new TestConnectionForm { m_market = "http://127.0.0.1:1/" })
                {
                    System.Threading.Thread th = new System.Threading.Thread(test.testMarketIntelligence);
                    th.Start();
                    th.Join();
                }
                Assert.Equal(screens, new Trading.WebRefSummary.WsSummary().Url);
            }
            finally
            {
                MdiTrading.m_MIWebService = login;
                MdiTrading.Flip_WebRefSummary_WsSummary = kept;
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

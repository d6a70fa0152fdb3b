/*
 * Tests the Tools / Settings save and the settings file's encryption, each against a fresh
 * temporary application folder. Each test copies the shipped config XML files there, points the
 * static MdiTrading.AppPath at it, and restores that static in finally, along with the connection
 * settings reader where a test replaced it, because other tests in the process read the same
 * statics. The save tests leave Settings.xml out of the copy, give the program a new Connection,
 * and run a timer that answers every modal box with No. The dialog is shown before its save
 * handler is invoked through reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Trading.Tests.Forms;
using Trading.Tests.Orders;
using Xunit;

namespace Trading.Tests.MiscMenus
{
    /// <summary>Tools / Settings after a login (its save also sends the trade download fields to the order server).</summary>
    [Collection("OMS transporter")]
    public class SettingsTests : IClassFixture<ProgramSession>
    {
        /// <summary>
        /// The fixture's logged-in session, whose main window is the owner each GeneralSettings
        /// dialog is built with.
        /// </summary>
        private readonly ProgramSession session;

        public SettingsTests(ProgramSession session) { this.session = session; }

        // Save on a Settings.xml without LockTimeInMin (a new one) saves the settings.
        [Fact]
        public void SaveWritesASettingsFileWithoutALockTime()
        {
            string appPath = MdiTrading.AppPath;
            Connection settings = MdiTrading.m_ConnSettingsReader;
            string app = Path.Combine(Path.GetTempPath(), "settings" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(app, "config"));
            // Settings.xml is left out, so the save starts with no settings file and the assertion
            // can only see what the save itself wrote.
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config"), "*.xml").Where(f => Path.GetFileName(f) != "Settings.xml"))
                File.Copy(f, Path.Combine(app, "config", Path.GetFileName(f)));
            MdiTrading.AppPath = app;
            // Set for the save and put back to false in finally, so later tests see the flag as it
            // was.
            MdiTrading.m_bAfterload = true;
            // The saved notice, or its logout question answered No.
            Timer closer = new Timer { Interval = 200 };
            // Every 200 ms, on the UI thread, each open modal form is given No. This closes the
            // saved notice or declines its logout question while the save's own message loop runs,
            // so the test never blocks on a box.
            closer.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) m.DialogResult = DialogResult.No; };
            closer.Start();
            try
            {
                MdiTrading.m_ConnSettingsReader = new Connection();
                using (GeneralSettings dialog = new GeneralSettings(session.Mdi))
                {
                    dialog.Show();
                    TheProgram.Call(dialog, "btnSave_Click", null, EventArgs.Empty);
                }

                // The element shows up in the written file even though no existing file had it.
                Assert.Contains("<LockTimeInMin", File.ReadAllText(Path.Combine(app, "config", "Settings.xml")));
            }
            finally
            {
                closer.Dispose();
                MdiTrading.m_bAfterload = false;
                MdiTrading.AppPath = appPath;
                MdiTrading.m_ConnSettingsReader = settings;
            }
        }

        // Save with the proxy enabled and its address given saves the settings (the address box is what is checked).
        [Fact]
        public void SaveKeepsAnEnabledProxyWithItsAddress()
        {
            string appPath = MdiTrading.AppPath;
            Connection settings = MdiTrading.m_ConnSettingsReader;
            string app = Path.Combine(Path.GetTempPath(), "settings" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(app, "config"));
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config"), "*.xml").Where(f => Path.GetFileName(f) != "Settings.xml"))
                File.Copy(f, Path.Combine(app, "config", Path.GetFileName(f)));
            MdiTrading.AppPath = app;
            MdiTrading.m_bAfterload = true;
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) m.DialogResult = DialogResult.No; };
            closer.Start();
            try
            {
                MdiTrading.m_ConnSettingsReader = new Connection();
                using (GeneralSettings dialog = new GeneralSettings(session.Mdi))
                {
                    dialog.Show();
                    // The proxy is enabled and given an address before the save, and the file is
                    // then searched for that address text.
                    TheProgram.Field<CheckBox>(dialog, "chkEnableProxy").Checked = true;
                    TheProgram.Field<TextBox>(dialog, "txtProxyIP").Text = "10.0.0.1";
                    TheProgram.Call(dialog, "btnSave_Click", null, EventArgs.Empty);
                }

                Assert.Contains("10.0.0.1", File.ReadAllText(Path.Combine(app, "config", "Settings.xml")));
            }
            finally
            {
                closer.Dispose();
                MdiTrading.m_bAfterload = false;
                MdiTrading.AppPath = appPath;
                MdiTrading.m_ConnSettingsReader = settings;
            }
        }

        // The configuration as Save writes it (no line end after its root) comes back whole from Encrypt and Decrypt.
        [Fact]
        public void EncryptedConfigurationDecryptsWhole()
        {
            string appPath = MdiTrading.AppPath;
            string app = Path.Combine(Path.GetTempPath(), "settings" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(app, "config"));
            // All files are copied here, Settings.xml included, because Save, Encrypt and Decrypt
            // all work on the reader's m_ConfigFileName.
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config"), "*.xml"))
                File.Copy(f, Path.Combine(app, "config", Path.GetFileName(f)));
            MdiTrading.AppPath = app;
            try
            {
                SettingsReader reader = new SettingsReader();
                reader.Save();
                // The text is captured right after Save and before encryption, so the final
                // equality checks a complete round trip back to the saved text.
                string saved = File.ReadAllText(reader.m_ConfigFileName);
                reader.Encrypt();
                reader.Decrypt();

                Assert.Equal(saved, File.ReadAllText(reader.m_ConfigFileName));
            }
            finally
            {
                MdiTrading.AppPath = appPath;
            }
        }
    }
}

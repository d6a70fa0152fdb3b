using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.AS.Request;
using Xunit;

namespace Trading.Tests.Start
{
    /// <summary>
    /// The program's LoginForm, clicked as a user does, over RvDaemon and the order server stand-in (users of
    /// stubs/data/oms_users.txt) with the program's config\ (its TransactionIP pointed at this test's daemon, over Rendezvous).
    /// </summary>
    [Collection("OMS transporter")]
    public class LoginTests : IDisposable
    {
        private readonly RvDaemon.Daemon daemon = new RvDaemon.Daemon(0);
        private readonly OmsServer.Server server;
        private readonly string data = Path.Combine(Path.GetTempPath(), "login" + Guid.NewGuid().ToString("N"));
        private readonly LoginForm form;
        private readonly MdiTrading mdi;

        public LoginTests()
        {
            Directory.CreateDirectory(data);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), "oms_*.txt"))
                File.Copy(file, Path.Combine(data, Path.GetFileName(file)));
            // No price is asked for at login, so the market data address is never used.
            server = new OmsServer.Server("tcp:127.0.0.1:" + daemon.Port, new[] { "OMS.AS.REQ" }, new OmsServer.Store(data),
                new OmsServer.Prices("127.0.0.1", 1), "OMS.LOGIN.{0}", "OMS.SESSION.{0}", "OMS.ORD.OFFLINE");

            // The main window's constructor reads (and, missing, writes) config\ in the test host's own folder, so the
            // login gets the window built by its designer part alone: LoginForm keeps it, sets session fields on it,
            // and the program's OMSListener shows the network status on it.
            mdi = (MdiTrading)FormatterServices.GetUninitializedObject(typeof(MdiTrading));
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(mdi, null);
            typeof(MdiTrading).GetMethod("InitializeComponent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mdi, null);
            // The program's config\ is copied beside the tests.
            MdiTrading.AppPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            Connection conn = MdiTrading.m_ConnSettingsReader = new Connection();
            MdiTrading.ErrCodes = new ErrorCodeHelper();
            ServerType st = conn.m_ServerSettings[conn.ActiveConnType];
            st.m_transip = "tcp:127.0.0.1:" + daemon.Port;
            conn.m_ServerSettings[conn.ActiveConnType] = st;
            // The shipped settings reach the order server over the default daemon (ActiveMq); this one is on a free port.
            conn.m_MessagingService = "Rv";
            MdiTrading.ltOMSService = null;
            form = new LoginForm(mdi);
            form.Show();
        }

        public void Dispose()
        {
            if (MdiTrading.OmsSesssionKey != null && MdiTrading.ltOMSService != null)
            {
                LogoutRequestDTO logout = OMSDTOFactory.getInstance().getLogoutRequestDTO();
                logout.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                logout.getDTOHeader().setLoginID(MdiTrading.loginID);
                logout.setUserCode(MdiTrading.loginID);
                MdiTrading.ltOMSService.logout(logout);
                MdiTrading.ltOMSService.unsubscribeFromService();
            }
            MdiTrading.ltOMSService = null;
            MdiTrading.OmsSesssionKey = null;
            form.Dispose();
            mdi.Dispose();
            server.Stop();
            daemon.Stop();
            Directory.Delete(data, true);
        }

        private void Enter(string user, string password)
        {
            form.Controls.Find("txtUserID", true)[0].Text = user;
            form.Controls.Find("txtPassword", true)[0].Text = password;
            ((Button)form.Controls.Find("btnOK", true)[0]).PerformClick();
        }

        [Fact]
        public void GoodPasswordLogsInAndSetsTheSession()
        {
            Enter("TRADER1", "demo123");

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(1, form.LoginStatus);
            Assert.Equal("TRADER1", MdiTrading.loginID);
            Assert.False(string.IsNullOrEmpty(MdiTrading.OmsSesssionKey));
            Assert.Equal("TRADER1", MdiTrading.UserDetails.m_UserCode);
            Assert.Equal("tcp:127.0.0.1:" + daemon.Port, MdiTrading.TransactionIP);
        }

        [Fact]
        public void WrongPasswordShowsTheServersErrorAndTheFormStaysOpen()
        {
            // The error box is modal: a timer on this thread reads its text and closes it, as a user's OK does.
            string shown = null;
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (box == null) return;
                shown = box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)).FirstOrDefault(v => !string.IsNullOrEmpty(v) && v != box.Text);
                box.Close();
                closer.Stop();
            };
            closer.Start();
            Enter("TRADER1", "wrong");
            closer.Dispose();

            // ErrorCodes.txt: 1501|Invalid user ID or password
            Assert.Equal("Invalid user ID or password", shown);
            Assert.True(form.Visible);
            Assert.Equal(DialogResult.None, form.DialogResult);
            Assert.Equal(-1, form.LoginStatus);
            Assert.Equal("", form.Controls.Find("txtPassword", true)[0].Text);
        }

        // After File > Change Password the lock screen unlocks with the new password, not the old one.
        [Fact]
        public void LockScreenTakesThePasswordChangedAfterLogin()
        {
            Enter("TRADER1", "demo123");
            Assert.Null(new ChangePassword(false, mdi).Change("demo123", "newpass1", "newpass1", false));

            UnlockTerminal lockScreen = new UnlockTerminal();
            lockScreen.Show();
            lockScreen.txtPassword.Text = "demo123";
            ((Button)lockScreen.Controls.Find("btnUnlock", true)[0]).PerformClick();
            Assert.Equal("Invalid password.", lockScreen.Controls.Find("lblMessage", true)[0].Text);
            lockScreen.txtPassword.Text = "newpass1";
            ((Button)lockScreen.Controls.Find("btnUnlock", true)[0]).PerformClick();
            Assert.True(lockScreen.IsDisposed);
        }

        // A transaction password change (RequestType 2) checks and changes that password alone; the users file
        // keeps the login password.
        [Fact]
        public void TransactionPasswordChangeLeavesTheLoginPassword()
        {
            Enter("TRADER1", "demo123");
            ChangePassword change = new ChangePassword(true, mdi);

            Assert.Null(change.Change("demo123", "trade456", "trade456", true));

            Assert.Equal("Old password does not match", change.Change("demo123", "other789", "other789", true));
            Assert.Equal(OmsServer.Store.Hash("demo123"), new OmsServer.Store(data).Users["TRADER1"].Password);
            // The other users' lines are written back as read: no transaction password where it is the login password.
            Func<string, string[]> others = file => File.ReadAllLines(file).Where(l => l.Trim() != "" && !l.StartsWith("TRADER1,")).ToArray();
            Assert.Equal(others(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "oms_users.txt")), others(Path.Combine(data, "oms_users.txt")));
        }

        // The login reply names the order server's version (oms_settings.txt), so a company setting
        // CHECKFORUPDATES of 2 asks for the update at login.
        [Fact]
        public void LoginAsksForTheUpdateTheServersVersionOffers()
        {
            form.SetInitalCheckForUpdateStatus("2");

            Enter("TRADER1", "demo123");

            Assert.Equal(2, mdi.m_CheckUpdate);
        }

        // Exit on File > Lock Terminal's lock is the main window's File > Exit once the lock is down (its question
        // answered No here); while the program goes on, the lock asks afresh (no message, the password box focused) and stays
        // until the password is given.
        [Fact]
        public void LockScreenStaysWhenTheExitIsCancelled()
        {
            Enter("TRADER1", "demo123");
            MdiTrading.resources = new System.Resources.ResourceManager(typeof(MdiTrading));
            Assert.NotEqual(IntPtr.Zero, mdi.Handle);
            UnlockTerminal lockScreen = mdi.uLock = new UnlockTerminal();
            List<string> steps = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The last button of the question is No (or Cancel), never Yes, which would end the test host.
                Form question = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !(f is UnlockTerminal));
                if (question != null)
                {
                    steps.Add("asked");
                    question.Controls.OfType<Button>().Last().PerformClick();
                }
                else if (lockScreen.Visible && steps.Count == 0)
                {
                    steps.Add("exit");
                    lockScreen.txtPassword.Text = "wrong";
                    ((Button)lockScreen.Controls.Find("btnUnlock", true)[0]).PerformClick();
                    // A click on Exit focuses it.
                    Button exit = (Button)lockScreen.Controls.Find("btnExit", true)[0];
                    exit.Focus();
                    exit.PerformClick();
                }
                else if (lockScreen.Visible && !steps.Contains("locked"))
                {
                    steps.Add("locked");
                    steps.Add(lockScreen.Controls.Find("lblMessage", true)[0].Text + "|" + lockScreen.ActiveControl.Name);
                    lockScreen.txtPassword.Text = "demo123";
                    ((Button)lockScreen.Controls.Find("btnUnlock", true)[0]).PerformClick();
                }
            };
            timer.Start();
            Forms.TheProgram.Call(mdi, "mnuLockTerminal_Click", null, EventArgs.Empty);
            timer.Dispose();

            Assert.Equal(new[] { "exit", "asked", "locked", "|txtPassword" }, steps);
            Assert.False(lockScreen.Visible);
        }
    }
}

using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Trading.Tests.Forms
{
    /// <summary>
    /// The program's main window as Program.Main makes it. MdiTrading sets AppPath from Application.StartupPath, which Mono
    /// takes from the process's first argument (the test host's); that argument is set to Trading.exe beside the tests
    /// (where config\ is copied) before the window is made. The user is set as a login sets it.
    /// </summary>
    static class TheProgram
    {
        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, IntPtr[] argv);

        static MdiTrading mdi;

        public static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        public static void Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);

        /// <summary>
        /// Application.StartupPath becomes the tests' folder (Trading.exe and config\ beside them), with the log\ folder the
        /// program's start makes there (the test domain's BaseDirectory has no closing separator, so the program's own
        /// BaseDirectory + "log\" lands elsewhere; the RMS log's static setup lists StartupPath\log).
        /// </summary>
        public static void StartupBesideTests()
        {
            mono_runtime_set_main_args(1, new[] { Marshal.StringToHGlobalAnsi(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Trading.exe")) });
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log"));
        }

        public static MdiTrading Mdi
        {
            get
            {
                if (mdi == null)
                {
                    StartupBesideTests();
                    mdi = new MdiTrading();
                    // As LoginForm.SetSession after a login (the per-user files are named by the user code).
                    MdiTrading.loginID = "TRADER1";
                    MdiTrading.UserDetails = new UserInfo("TRADER1", "", "Dealer", "", "", "TRADER1");
                }
                return mdi;
            }
        }
    }
}

using System;
using System.Threading;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// Starts the program: one running copy unless Configuration.xml allows more (AllowMultipleExe), the login,
    /// the post-login start and the main window's message loop. Logout closes mt before Application.Restart.
    /// </summary>
    static class Program
    {
        public static Mutex mt;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MdiTrading mdi = new MdiTrading();
            bool first;
            mt = new Mutex(true, "Trading.MdiTrading", out first);
            if (!first && !MdiTrading.m_ConnSettingsReader.m_AllowMultipleExe)
            {
                MessageBox.Show(MdiTrading.AppName + " is already running.", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!mdi.doLogin())
            {
                Environment.Exit(0);
            }
            mdi.LoadAll();
            Application.Run(mdi);
            GC.KeepAlive(mt);
        }
    }
}

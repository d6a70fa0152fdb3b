using System;
using System.IO;

namespace flipBoost.FBLogging
{
    /// <summary>
    /// The local caches' log (flipBoost and OnlineClientReports): one file a day, Cache&lt;yyyy-MM-dd&gt;.log,
    /// in LogFileFolder.
    /// </summary>
    public static class Logger
    {
        private static readonly object sync = new object();
        private static string logFileFolder = AppDomain.CurrentDomain.BaseDirectory + "Log";

        public static string LogFileFolder
        {
            get { return logFileFolder; }
            set { logFileFolder = value; }
        }

        public static void WriteLog(string message)
        {
            try
            {
                lock (sync)
                {
                    Directory.CreateDirectory(logFileFolder);
                    File.AppendAllText(Path.Combine(logFileFolder, "Cache" + DateTime.Now.ToString("yyyy-MM-dd") + ".log"),
                        DateTime.Now.ToString("HH:mm:ss.fff") + " " + message + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                // A log that cannot be written must not stop the cache.
            }
        }

        public static void WriteErrorLog(Exception exp)
        {
            WriteLog("Error: " + exp);
        }
    }
}

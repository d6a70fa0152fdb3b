using System;
using System.IO;
using System.Windows.Forms;

namespace Logging
    {
    ///<summary> Log messages data structure </summary>
    public class LogMsg
        {
        public LogType L_Type;
        public String L_Msg;
        }

    ///<summary> Main logger class - singleton</summary>
    public class Logger
        {
        /// <summary>
        /// Fixed once in the constructor from the date at startup, so a process running past
        /// midnight keeps writing to the previous day's file.
        /// </summary>
        String logfile;

        /// <summary>
        /// time based OMS since FliPartner can replay orders in difference time 
        /// </summary>
        private DateTime OmsTime = DateTime.Now;
        /// <summary>
        /// Offset added to the local clock for every log timestamp; zero until SetLogTime is
        /// called, so lines carry plain local time by default.
        /// </summary>
        private TimeSpan dtNow = new TimeSpan(0);

        private Logger()
            {
            logfile = Getlogfilename();
            }

        ///<summary> Generating log file name based upon the current date </summary>
        /// <returns> log file name </returns>

        private string Getlogfilename()
            {
            AppDomain currAppDomain = AppDomain.CurrentDomain;
            // BaseDirectory ends with a separator, so the folder is "log" directly under the
            // application directory.
            String logdir = currAppDomain.BaseDirectory + "log\\";
            DirectoryInfo logdirinfo = new DirectoryInfo(logdir);
            if (!logdirinfo.Exists)
                {
                try
                    {
                    logdirinfo.Create();
                    }
                catch (Exception)
                    {
                    // Construction still succeeds after this; later appends to the file in the
                    // missing folder will throw.
                    MessageBox.Show("Failed to create 'log' folder in " + logdir);
                    }
                }
            return logdir + DateTime.Now.ToString("dd-MM-yyyy") + ".log";
            }

        ///<summary> To set the time for FliPartner as it can replay oder at different times </summary>
        ///

        public void SetLogTime(DateTime dt)
            {
            OmsTime = dt;
            // Stores the gap, not the time, so log stamps keep advancing from dt. Example: dt
            // 10:00:00 set at local 10:00:05 gives -5 s, and a line written at 10:01:05 shows
            // 10:00:00 plus one minute, 10:01:00.
            dtNow = dt.Subtract(DateTime.Now);
            }

        ///<summary> Save the log message in corresponding log file</summary>
        /// <param name="logtype"> Type of log. Possible values are: Info, Warning and Error</param>
        /// <param name="message"> The message which has to be logged</param>

        public void WriteLine(LogType logtype, String message)
            {
            DateTime LogOMS = DateTime.Now.Add(dtNow);

            // 12-hour clock with AM/PM marker; the two trailing spaces separate the time from the
            // level tag.
            String str = LogOMS.ToString("hh:mm:ss.fff tt  ");
            switch (logtype)
                {
                case LogType.Info:
                    str += "INFO : ";
                    break;
                case LogType.Warning:
                    str += "WARN : ";
                    break;
                case LogType.Error:
                    // One character shorter than the other tags, so error lines are not
                    // column-aligned.
                    str += "FATAL:";
                    break;
                }

            str += message + "\r\n";
            lock (_lock)
                {
                // The lock serialises appends from all threads so whole lines do not interleave in
                // the shared file.
                File.AppendAllText(logfile, str);
                }
            }

        ///<summary> Lowest type LogStringD writes; callers pass it back as the level </summary>
        public LogType LogLevel = LogType.Info;

        ///<summary> Logs the message with its event id when its type is at least level </summary>
        public void LogStringD(int eventID, LogType logtype, LogType level, String message)
            {
            if (logtype >= level)
                WriteLine(logtype, eventID + " " + message);
            }

        /// <summary>
        /// Declared before _lock, but the constructor does not touch _lock, so initialisation order
        /// does not matter here.
        /// </summary>
        public static Logger instance = new Logger();
        private static object _lock = new object();
        }
    }

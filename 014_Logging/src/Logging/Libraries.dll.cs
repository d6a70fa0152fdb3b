/*
 * Queues log messages in memory and appends them, one timestamped line at a time, to a text file
 * from a single background thread; a second class forwards request calls to virtual methods.
 * WriteLine enqueues under a lock on the queue and then either interrupts the sleeping writer
 * thread or starts a new one. WriteLogLine peeks at the head, formats it, and dequeues it only
 * after the file write succeeds, so a failed write is retried on a later pass. Each write opens
 * the file for append and closes it again. The clock offset set by SetLogTime is static, so it
 * shifts timestamps for every Logger instance.
 */
namespace Logging
{
    public class LogMsg
    {
        public LogType L_Type;
        public string L_Msg;
        public LogMsg()
        {
        }
    }

    public class Logger
    {
        private System.IO.StreamWriter swLog;
        private System.Threading.Thread LogMsgQThread;
        /// <summary>
        /// True only while openFile holds an open writer; closeFile checks it before closing.
        /// </summary>
        private bool isReady = false;
        private string strLogFile = "";
        private System.Collections.Generic.Queue<LogMsg> WritelogQ = new System.Collections.Generic.Queue<LogMsg>();
        private System.DateTime OmsTime = System.DateTime.Now;
        /// <summary>
        /// Offset added to the local clock when stamping lines. It is static, so all instances
        /// share it, and it stays zero until SetLogTime runs.
        /// </summary>
        private static System.TimeSpan dtNow = new System.TimeSpan(0L);

        public Logger(string LogFileName)
        {
            Init(LogFileName);
        }
        public Logger()
        {
            string logFileName = GetNewLogFilename();
            Init(logFileName);
        }
        public void SetLogTime(System.DateTime dt)
        {
            OmsTime = dt;
            // Stores the difference from the local clock rather than the time itself, so stamps
            // keep advancing. Passing 10:00 while the clock reads 09:58 gives +2 minutes, and a
            // message written at 09:59 is stamped 10:01.
            dtNow = dt.Subtract(System.DateTime.Now);
        }
        public void Init(string LogFileName)
        {
            strLogFile = LogFileName;
            // Writing an empty line opens the file for append, which creates it if absent, so the
            // file exists before any message is queued.
            _writelog("");
        }
        private void openFile()
        {
            try
            {
                // AppendText creates the file if it is missing and positions the writer at its
                // end.
                swLog = System.IO.File.AppendText(strLogFile);
                isReady = true;
            }
            catch (System.Exception)
            {
                isReady = false;
            }
        }
        private void closeFile()
        {
            if (isReady)
            {
                try
                {
                    swLog.Close();
                }
                catch
                {
                }
            }
        }
        public static string GetNewLogFilename()
        {
            System.AppDomain domain = System.AppDomain.CurrentDomain;
            string logFolder = domain.BaseDirectory + "log\\";
            System.IO.DirectoryInfo folderInfo = new System.IO.DirectoryInfo(logFolder);
            if (!folderInfo.Exists)
            {
                try
                {
                    folderInfo.Create();
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Failed to create 'log' folder in " + logFolder);
                }
            }
            // The name carries the current day in dd-MM-yyyy form, so loggers created on different
            // days write to different files.
            return logFolder + "CreditRqst" + System.DateTime.Now.ToString("dd-MM-yyyy") + ".log";
        }
        public void WriteLine(LogType logtype, string message)
        {
            LogMsg logMsg = new LogMsg();
            logMsg.L_Type = logtype;
            logMsg.L_Msg = message;
            try
            {
                System.Threading.Monitor.Enter(WritelogQ);
                WritelogQ.Enqueue(logMsg);
                // A live writer thread is either sleeping or writing, and Interrupt wakes it so it
                // picks up the new message. Otherwise a fresh background thread is started to
                // drain the queue.
                if (LogMsgQThread != null && LogMsgQThread.IsAlive)
                {
                    LogMsgQThread.Interrupt();
                }
                else
                {
                    LogMsgQThread = new System.Threading.Thread(new System.Threading.ThreadStart(WriteLogLine));
                    // As a background thread, the writer does not keep the process alive at exit.
                    LogMsgQThread.IsBackground = true;
                    LogMsgQThread.Start();
                }
                System.Threading.Monitor.Exit(WritelogQ);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.StackTrace.ToString());
            }
        }
        public void WriteLogLine()
        {
            while (true)
            {
                try
                {
                    int count;
                    // The queue is locked only around each access and not during the file write,
                    // so WriteLine can enqueue while a slow write is in progress.
                    lock (WritelogQ) { count = WritelogQ.Count; }
                    if (count < 1)
                        System.Threading.Thread.Sleep(-1);
                    LogMsg logMsg;
                    // Peek rather than Dequeue keeps the message at the head until it has been
                    // written.
                    lock (WritelogQ) { logMsg = WritelogQ.Peek(); }
                    System.DateTime logTime = System.DateTime.Now.Add(dtNow);
                    // hh is the 12-hour clock, so 14:05:09.123 becomes "02:05:09.123 PM  ".
                    string line = logTime.ToString("hh:mm:ss.fff tt  ");
                    // Types other than these three get no label, only the timestamp and the
                    // message.
                    switch (logMsg.L_Type)
                    {
                        case LogType.Info:
                            line += "INFO : ";
                            break;
                        case LogType.Warning:
                            line += "WARN : ";
                            break;
                        case LogType.Error:
                            line += "FATAL:";
                            break;
                    }
                    line += logMsg.L_Msg;
                    // Dequeuing only on success leaves a failed message at the head to be retried,
                    // which keeps lines in their queued order.
                    if (_writelog(line))
                    {
                        System.Threading.Monitor.Enter(WritelogQ);
                        WritelogQ.Dequeue();
                        System.Threading.Monitor.Exit(WritelogQ);
                    }
                }
                catch (System.Threading.ThreadInterruptedException)
                {
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Returns true only when openFile succeeded and WriteLine did not throw; any exception is
        /// swallowed and reported as false.
        /// </summary>
        private bool _writelog(string msg)
        {
            bool written = false;
            try
            {
                try
                {
                    openFile();
                    if (isReady)
                    {
                        swLog.WriteLine(msg);
                        written = true;
                    }
                    closeFile();
                }
                catch
                {
                    written = false;
                }
            }
            finally
            {
                closeFile();
            }
            return written;
        }
    }
}

namespace ShareRequest
{
    /// <summary>
    /// Non-virtual public wrappers pass every argument unchanged to virtual methods, so a derived
    /// class that overrides those methods supplies the results.
    /// </summary>
    public class sendsharereq
    {
        // Methods
        public virtual OMSMessagingAPI.Messages.Risk.Response.ShareResponseDTO getsharerequest(string Region, string Location, string TrdCode, string strreqqty, string Narration, string strquantity, string strvenuescripcode, string strAmount, string strseries, string strvenue)
        {
            throw new System.Exception("The method is not implemented.");
        }
        public OMSMessagingAPI.Messages.Risk.Response.ShareResponseDTO ShareRequest(string Region, string Location, string TrdCode, string strreqqty, string Narration, string strquantity, string strvenuescripcode, string strAmount, string strseries, string strvenue)
        {
            // Forwards all ten arguments in the same order, so the virtual override determines the
            // response.
            return this.getsharerequest(Region, Location, TrdCode, strreqqty, Narration, strquantity, strvenuescripcode, strAmount, strseries, strvenue);
        }

        public virtual OMSMessagingAPI.Messages.Report.Response.ReportResponse GetShareReqReport(string Region, string Location, string strStatus, string TradeCode)
        {
            throw new System.Exception("The method is not implemented.");
        }
        public OMSMessagingAPI.Messages.Report.Response.ReportResponse ShareRequestReport(string Region, string Location, string strStatus, string TradeCode)
        {
            // Same forwarding pattern as ShareRequest, here for the report lookup.
            return this.GetShareReqReport(Region, Location, strStatus, TradeCode);
        }

        public virtual void SetShareReqMsg(string strCRreqStatus, string strTitle, System.Drawing.Color MsgColor)
        {
            throw new System.Exception("The method is not implemented.");
        }
    }
}

using System; 
using System.Collections.Generic; 
using System.IO; 
using System.Windows.Forms; 
using System.Threading;

namespace OneTouchLogging
{
    /// <summary>
    /// Only these three values get a prefix; any other value is logged with the time and no level
    /// tag.
    /// </summary>
    public enum LogType : int
    {
        Info = 1,
        Warning = 2,
        Error = 3
    }
    /// <summary>
    /// Class file to create the Log related Information(Order, Fill, General Messages etc.). Component creates  
    /// log file along with current date in the application's log folder.    
    /// For eg.: <b>OneTouch25-07-2009.log</b>  
    /// public class that logs all the Order related messages, trade messages and exception related messages to log files.
    /// </summary>
    public class LogMsg
    {
        public LogType L_Type;
        public string L_Msg;
        public LogMsg()
        {
        }
    }

    /// <summary> Object that logs order related information to log file</summary>
    public class Logger
    {
        /// <summary>Constructor to create log file object with log file name passed to constructor
        /// <param name="LogFileName">Initilaises it with Log path Name</param>
        /// </summary>
        public Logger(string LogFileName)
        {
            Init(LogFileName);
        }
        public Logger()
        {
            string strLogFile = GetNewLogFilename();
            Init(strLogFile);
        }

        public void Init(string LogFileName)
        {
            // Writes an empty line at once, so an unwritable path shows up as a failed write from
            // the start.
            strLogFile = LogFileName; _writelog("");
        }

        //Opens the created log file.
        private void openFile()
        {
            try
            {
                // The file is opened and closed around every line, so no handle stays open between
                // writes.
                swLog = File.AppendText(strLogFile);
                isReady = true;
            }
            catch (Exception)
            {
                isReady = false;
            }
        } //open privatefile() ends here

        //Closes the created log file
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
        } //closeFile() ends here

        /// <summary> Builds the dated log file name in the application's log folder</summary>
        public static string GetNewLogFilename()
        {
            AppDomain CurDoamin = AppDomain.CurrentDomain;
            string application = CurDoamin.BaseDirectory + @"log\";
            DirectoryInfo Directory = new DirectoryInfo(application);
            if (!Directory.Exists)
            {
                try
                {
                    Directory.Create();
                }
                catch
                {
                    MessageBox.Show("Failed to create 'log' folder in " + application);
                }
            }
            // The date is fixed when the name is built, so one Logger keeps writing to the file of
            // the day it was created.
            return application + "OneTouch" + DateTime.Now.ToString("dd-MM-yyyy") + ".log";
        }
        /// <summary>
        /// Writes the line to log file.
        /// </summary>
        /// <param name="message">Log message to be written.</param>
        public void WriteLine(LogType logtype, string message)
        {
            LogMsg logmsg = new LogMsg();
            logmsg.L_Type = logtype;
            logmsg.L_Msg = message;
            try
            {
                // The queue lock is held around every queue access and the writer thread check.
                System.Threading.Monitor.Enter(WritelogQ);
                WritelogQ.Enqueue(logmsg);
                // A live writer is asleep on an infinite Sleep; Interrupt wakes it to drain the
                // queue, otherwise a new writer thread is started.
                if (LogMsgQThread != null && LogMsgQThread.IsAlive)
                    LogMsgQThread.Interrupt();
                else
                {
                    LogMsgQThread = new Thread(new ThreadStart(WriteLogLine));
                    LogMsgQThread.IsBackground = true;
                    LogMsgQThread.Start();
                }
                System.Threading.Monitor.Exit(WritelogQ);
            }
            catch (Exception exe)
            {
                MessageBox.Show(exe.StackTrace.ToString());
            }
        }
        private delegate void WriteLogDelegate(LogType logtype, string message);
        private void WriteLogLine()
        {
            while (true)
            {
                try
                {
                    // Sleep(-1) waits forever and only ends through Interrupt, which lands in the
                    // catch and loops back here.
                    int count;
                    lock (WritelogQ) { count = WritelogQ.Count; }
                    if (count < 1)
                        Thread.Sleep(-1);
                    // Peek and Dequeue only after a good write: a failed line stays at the head
                    // and is tried again on the next pass.
                    LogMsg logmsg;
                    lock (WritelogQ) { logmsg = WritelogQ.Peek(); }
                    string message = DateTime.Now.ToString("HH:mm:ss - ");
                    switch (logmsg.L_Type)
                    {
                        case LogType.Info:
                            message += "INFO : ";
                            break;
                        case LogType.Warning:
                            message += "WARN : ";
                            break;
                        case LogType.Error:
                            message += "FATAL:";
                            break;
                    }
                    message += logmsg.L_Msg;
                    // Each timestamp is taken at write time, not when WriteLine queued the
                    // message.
                    if (_writelog(message))
                    {
                        System.Threading.Monitor.Enter(WritelogQ);
                        WritelogQ.Dequeue();
                        System.Threading.Monitor.Exit(WritelogQ);
                    }
                }
                catch (ThreadInterruptedException)
                {
                    continue;
                }
                catch
                {
                    continue;
                }
            }
        }
        private bool _writelog(string msg)
        {
            bool blnRetVal = false;
            try
            {
                openFile();
                if (isReady)
                {
                    swLog.WriteLine(msg);
                    blnRetVal = true;
                }
                // closeFile runs here and again in finally; a second Close on a closed
                // StreamWriter has no effect.
                closeFile();
            }
            catch
            {
                blnRetVal = false;
            }
            finally
            {
                closeFile();
            }
            return blnRetVal;
        }

        //variable declaration at class level 
        private System.IO.StreamWriter swLog = null;

        bool isReady = false;

        /// <summary>	Specify Log File Name  </summary>
        string strLogFile = "";
        /// <summary>
        /// Shared between callers of WriteLine and the single writer thread.
        /// </summary>
        Queue<LogMsg> WritelogQ = new Queue<LogMsg>();
        Thread LogMsgQThread;

    } //Log class ends here
}

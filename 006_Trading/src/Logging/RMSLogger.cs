/*
 * Writes time-stamped lines to a log file through a queue that one background thread drains.
 * WriteLine enqueues under a lock and then either wakes the running worker with Interrupt or
 * starts a new one. The worker peeks at the oldest message, formats it with a clock shifted by the
 * offset from SetLogTime, and dequeues it only after _writelog has appended it. Each write opens
 * the file in append mode and closes it again, so no handle stays open between lines.
 */
using System;
using System.Collections.Generic;

using System.Threading;
using System.Windows.Forms;
using System.Collections;


using System.IO;
namespace Logging
{
    public class RMSLogger
    {
        /// <summary>
        /// True only while the last openFile call succeeded; _writelog writes only in that case.
        /// </summary>
        private bool isReady = false;
        private StreamWriter swLog;
        private string strLogFile = "";
        private Queue<LogMsg> WritelogQ = new Queue<LogMsg>();
        /// <summary>
        /// Offset from the local clock to the time given to SetLogTime. It is static, so every
        /// logger in the process stamps its lines with the same shift.
        /// </summary>
        private static TimeSpan dtNow = new TimeSpan(0);
        private DateTime OmsTime = DateTime.Now;
        private Thread LogMsgQThread;

        /// <summary>
        /// Uses the given path as it is, without building a dated name.
        /// </summary>
        public RMSLogger(string LogFileName)
        {
            Init(LogFileName);
        }
        public void DeleteLogFiles()
        {
            string[] lstLogfiles;
            DateTime LastWeek = DateTime.Today;
            LastWeek.AddDays(-7.0).ToString();

            lstLogfiles = Directory.GetFiles(Application.StartupPath + "\\log");
            ArrayList LogFiles = new ArrayList();

            foreach (string Fpath in LogFiles)
            {
                File.Delete(Fpath);
            }
        }
       
        public RMSLogger()
        {
            // The file name carries the date of construction, so one logger instance keeps writing
            // to that day's file.
            string strFilename = GetNewLogFilename();
            Init(strFilename);
            DeleteLogFiles();
        }

        public void SetLogTime(DateTime dt)
        {
            OmsTime = dt;
            // Example: if dt is 10 seconds ahead of the local clock, every later stamp is moved 10
            // seconds forward.
            dtNow = dt.Subtract(DateTime.Now);
        }

        public void Init(string LogFileName)
        {
            strLogFile = LogFileName;
            // Writing an empty line at start creates the file if it is missing.
            _writelog("");
        }

        private void openFile()
        {
            try
            {
                // AppendText creates the file if needed and adds to its end; a failure leaves
                // isReady false, so the caller skips writing.
                swLog = File.AppendText(strLogFile);
                isReady = true;
            }
            catch (Exception)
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
            AppDomain AppDom = AppDomain.CurrentDomain;
            // Logs go in a 'log' folder under the application base directory. If creating the
            // folder fails, the user is told, but the path is still returned and later opens of it
            // will fail.
            string LogFolder = AppDom.BaseDirectory + @"log\";
            DirectoryInfo diLogFolder = new DirectoryInfo(LogFolder);
            if (!diLogFolder.Exists)
            {
                try
                {
                    diLogFolder.Create();
                }
                catch
                {
                    MessageBox.Show("Failed to create 'log' folder in " + LogFolder);
                }
            }
            // The name is RMSMessage plus the day-month-year, so each day gets its own file.
            return LogFolder + "RMSMessage" + DateTime.Now.ToString("dd-MM-yyyy") + ".log";
        }

        public void WriteLine(LogType logtype, string message)
        {
            LogMsg logMsg = new LogMsg();
            logMsg.L_Type = logtype;
            logMsg.L_Msg = message;

            try
            {
                // The queue is shared with the worker thread, so the enqueue and the check on the
                // worker happen under the same lock.
                Monitor.Enter(WritelogQ);
                WritelogQ.Enqueue(logMsg);

                // Interrupt breaks a live worker's infinite sleep, or takes effect at its next
                // blocking call if it is busy, so the new message gets picked up. A missing or
                // finished worker is replaced by a fresh background thread that will not keep the
                // process alive.
                if (LogMsgQThread != null && LogMsgQThread.IsAlive == true)
                {
                    LogMsgQThread.Interrupt();
                }
                else
                {
                    LogMsgQThread = new Thread(new ThreadStart(WriteLogLine));
                    LogMsgQThread.IsBackground = true;
                    LogMsgQThread.Start();
                }
                Monitor.Exit(WritelogQ);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.StackTrace.ToString());
            }
            
        }

        public void WriteLogLine()
        {
            LogMsg LogMes;
            string strLog;
            DateTime Today;
            while (true)
            {
                try
                {
                    
                    int count;
                    lock (WritelogQ) { count = WritelogQ.Count; }
                    if (count < 1)
                    {
                        // Sleeps until WriteLine interrupts it; the resulting
                        // ThreadInterruptedException is caught below, and the loop checks the
                        // queue again.
                        Thread.Sleep(Timeout.Infinite);
                    }

                    // Peek rather than Dequeue keeps the message queued until it reaches the file,
                    // so a failed write is retried on the next pass.
                    lock (WritelogQ) { LogMes = WritelogQ.Peek(); }
                    Today = DateTime.Now.Add(dtNow);
                    // Uses a 12-hour clock with milliseconds and an AM/PM marker.
                    strLog = Today.ToString("hh:mm:ss.fff tt ");

                    // Types other than these three get no label before the text.
                    switch (LogMes.L_Type)
                    {
                        case LogType.Info:
                            {
                                strLog += "INFO : ";
                                break;
                            }
                        case LogType.Warning:
                            {
                                strLog += "WARN : ";
                                break;
                            }
                        case LogType.Error:
                            {
                                strLog += "FATAL:";
                                break;
                            }
                    }

                    strLog += LogMes.L_Msg;

                    if (_writelog(strLog))
                    {

                        Monitor.Enter(WritelogQ);
                        WritelogQ.Dequeue();
                        Monitor.Exit(WritelogQ);
                    }
                }
                catch (ThreadInterruptedException)
                {
                }
            }
        }

        private bool _writelog(string msg)
        {
            bool Result = false;
            try
            {
                // The file is opened and closed around every line; a false result leaves the
                // message at the head of the queue.
                openFile();
                if (isReady)
                {
                    swLog.WriteLine(msg);
                    Result = true;
                }
                closeFile();
            }
            catch
            {
                Result = false;
            }
            finally
            {
                closeFile();
            }
            return Result;
        }
    }

    
}

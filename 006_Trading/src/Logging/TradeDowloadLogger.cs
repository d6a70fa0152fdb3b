/*
 * Queues text lines and appends them on a background thread to a log file named per exchange and
 * per day. The constructor builds the path and deletes any existing file of that name, so each run
 * starts that day's log afresh. WriteLine enqueues under a lock on the queue, then wakes the
 * writer thread or starts a new one. The writer peeks at the oldest message, writes it, and
 * dequeues it only after a successful write.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Logging
{
	public class TradeDowloadLogger
	{
		/// <summary>
		/// Offset set by SetLogTime; it is static, so all instances share it.
		/// </summary>
		static TimeSpan dtNow = new TimeSpan(0);
		DateTime OmsTime = DateTime.Now;
		Queue<LogMsg> WritelogQ = new Queue<LogMsg>();
		private bool isReady = false;
		private StreamWriter swLog;
		private Thread LogMsgQThread;
		private string strLogFile  = "";

		public TradeDowloadLogger(string Exchange)
		{
			string logFile = GetNewLogFilename(Exchange);
			Init(logFile);
		}

		#region Functions

		public void SetLogTime(DateTime dt) 
		{
			OmsTime = dt;
			// For example, if dt is 10:00:05 and the local clock reads 10:00:00, the offset is +5
			// seconds.
			dtNow = dt.Subtract(DateTime.Now);
		}

		public void Init(string LogFileName)
		{
			strLogFile = LogFileName;
			//Check whether we have the same log file
			if(File.Exists(LogFileName))
			{
				File.Delete (LogFileName);
			}
		}

		private void openFile()
		{
			try
			{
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
			if(isReady)
			{
				try	{ swLog.Close();}
				catch {}
			}
		}

		public static string GetNewLogFilename(string Exchange)
		{
			AppDomain myDomain 		= AppDomain.CurrentDomain;
			string appPath 			= myDomain.BaseDirectory+"log\\TradeDownload\\";

			DirectoryInfo logDir = new DirectoryInfo(appPath);
			if(!logDir.Exists)
			{
				try
				{
					logDir.Create();
				}
				catch
				{
					MessageBox.Show("Failed to create 'log' folder in "+appPath);
				}
			}
			// For exchange "ABC" the name is trade_ABC, then the date as ddMMyyyy, then .txt.
			return  appPath+"trade_" + Exchange+ DateTime.Now.ToString("ddMMyyyy")+".txt";
		}

		public void WriteLine(string message)
		{
			LogMsg lg = new LogMsg();
			lg.L_Msg = message;

			try
			{
				Monitor.Enter(WritelogQ);
				WritelogQ.Enqueue(lg);
	
				if (LogMsgQThread != null && LogMsgQThread.IsAlive)
				{
					// The interrupt wakes the writer from its infinite sleep, and its loop then
					// checks the queue again.
					LogMsgQThread.Interrupt(); 
				}
				else
				{
					this.LogMsgQThread = new Thread(new ThreadStart(WriteLogLine));
					LogMsgQThread.IsBackground = true;
					LogMsgQThread.Start();
				}
				Monitor.Exit(WritelogQ);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.StackTrace.ToString());
			}
		}

		public void WriteLogLine()
		{
			while ( true )
			{
				try
				{
					int count;
					lock (WritelogQ) { count = WritelogQ.Count; }
					if(count < 1)
					{
						Thread.Sleep(Timeout.Infinite);
					}

					LogMsg lg;
					lock (WritelogQ) { lg = WritelogQ.Peek(); }

					DateTime dateTimeSent = DateTime.Now.Add(dtNow);

					string toLog = "";
					
					toLog = lg.L_Msg;
					
					// A message that fails to write stays at the head of the queue and is retried
					// on the next pass.
					if(_writelog( toLog ))
					{
						Monitor.Enter(WritelogQ);
						WritelogQ.Dequeue();
						Monitor.Exit(WritelogQ);
					}
				}
				catch (ThreadInterruptedException){}//Do nothing
				catch { }	//Swallow everything else !!
			}
		}

		/// <summary>
		/// The file is opened and closed for each message, and false is returned if it could not be
		/// opened.
		/// </summary>
		private bool _writelog(string msg)
		{
			bool lastFlag = false;
			try
			{
				try
				{
					openFile();
					if(this.isReady)
					{
						swLog.WriteLine(msg);
						lastFlag = true;
					}
					closeFile();
				}
				catch
				{
					lastFlag = false;
				}
			}
			finally
			{
				closeFile();
			}
			return lastFlag;
		}

		#endregion
	}
}

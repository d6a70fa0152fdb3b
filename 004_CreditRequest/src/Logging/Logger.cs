/*
 * Takes log messages from callers and writes them to a text file on a background thread. WriteLine
 * adds each message to a queue under a lock on that queue, then wakes the running writer thread or
 * starts a new one. WriteLogLine takes the oldest message and adds a time and a severity tag. It
 * removes the message only after the file append succeeds, so a failed write is retried.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows;

namespace Logging
{
	
		public class LogMsg
		{
			public LogType L_Type;
			public string L_Msg ;
		}


		public class Logger
		{
			StreamWriter swLog;
			string strLogFile ="";
			bool isReady = false;
			Thread LogMsgQThread;
			Queue<LogMsg> WritelogQ = new Queue<LogMsg>();
			DateTime OmsTime = DateTime.Now;
			/// <summary>
			/// Offset between the time given to SetLogTime and the local clock. It is static, so
			/// every Logger instance shares it.
			/// </summary>
			static TimeSpan dtNow = new TimeSpan(0);

			public Logger(string LogFileName)
			{
				Init(LogFileName);
			}

			public Logger()
			{
				string logfn = GetNewLogFilename();
				Init(logfn);
			}

			public void SetLogTime(DateTime dt)
			{
				OmsTime = dt;
				// Example: given 10:00:05 while the local clock reads 10:00:00, the offset is +5 s
				// and is added to every later timestamp.
				dtNow = dt.Subtract(DateTime.Now);
			}
			
			public void Init(string LogFileName)
			{
				strLogFile=LogFileName;

				//Write Start Marker into the empty log file
				_writelog("");
			}

			#region Private Methods

			private void openFile()
			{
				try
				{
					swLog = File.AppendText(strLogFile);
					isReady=true;
				}
				catch(Exception ee)
				{
					isReady=false;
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

			#endregion

			#region "Public static methods"

			public static string GetNewLogFilename()
			{
				AppDomain ad = AppDomain.CurrentDomain;
				string filepath = ad.BaseDirectory + @"log\";
				DirectoryInfo di = new DirectoryInfo(filepath);
				if(!di.Exists) 
				{
					try
					{
						di.Create();
					}
					catch
					{
						System.Windows.Forms.MessageBox.Show("Failed to create 'log' folder in " + filepath);
					}
				}
				// A day-month-year stamp in the name gives one file per calendar day on which the
				// name is built.
				return filepath + "CreditRqst" + DateTime.Now.ToString("dd-MM-yyyy") + ".log";
			}

			#endregion

			public void WriteLine(LogType logtype, string message)
			{
				LogMsg lm = new LogMsg();
				lm.L_Type = logtype;
				lm.L_Msg = message;
	
				try
				{
					System.Threading.Monitor.Enter(WritelogQ);
					WritelogQ.Enqueue(lm);
					System.Threading.Monitor.Exit(WritelogQ);

					// Interrupt ends the writer's infinite sleep, so it sees the new message.
					if (LogMsgQThread != null && LogMsgQThread.IsAlive)
					{
						LogMsgQThread.Interrupt();
					}
					else
					{
						LogMsgQThread = new Thread(WriteLogLine);
						LogMsgQThread.IsBackground = true;
						LogMsgQThread.Start();
					}
				}
				catch (Exception ex)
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
						if (WritelogQ.Count < 1)
						{
							// Sleeps until WriteLine interrupts it; the ThreadInterruptedException
							// is caught below and the loop checks again.
							Thread.Sleep(Timeout.Infinite);
						}

						LogMsg lg = WritelogQ.Peek();
						DateTime SysTime =DateTime.Now.Add(dtNow);
						string str_log = SysTime.ToString("hh:mm:ss.fff tt  ");
						switch (lg.L_Type)
						{
							case LogType.Info:
								str_log += "INFO : ";
								break;
							case LogType.Warning:
								str_log += "WARN : ";
								break;
							case LogType.Error:
								str_log += "FATAL:";
								break;
						}
						str_log += lg.L_Msg;
						// On failure the message stays at the head of the queue and is retried on
						// the next pass.
						if (_writelog(str_log))
						{
							System.Threading.Monitor.Enter(WritelogQ);
							WritelogQ.Dequeue();
							System.Threading.Monitor.Exit(WritelogQ);
						}
					}
					catch (ThreadInterruptedException)
					{

					}
					catch
					{

					}
				}
			}

			private bool _writelog(string msg)
			{
				bool Ret = false;
				try
				{
					// The file is opened in append mode and closed on each call, so it is not held
					// open between writes.
					openFile();
					if (isReady)
					{
						swLog.WriteLine(msg);
						Ret = true;
					}

					closeFile();
				}
				catch
				{
					Ret = false;
				}
				finally
				{
					closeFile();
				}
				return Ret;
			}

		}


		public enum LogType
		{
			Info =1,
			Warning=2,
			Error=3

		}



}

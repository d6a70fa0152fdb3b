extern alias Libraries;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Libraries::Logging;
using Xunit;

namespace Trading.Tests.Logging
{
    /// <summary>
    /// The Logging.Logger of Libraries.dll (014), which 004's credit request screen logs through.
    /// </summary>
    public class LoggerTests
    {
        [Fact]
        public void WriteLineAppendsTheStampedLineToTodaysCreditRequestLog()
        {
            string message = "Requested for NSE :5000.00Rs " + Guid.NewGuid().ToString("N");
            string file = Logger.GetNewLogFilename();

            new Logger().WriteLine(LogType.Warning, message);

            string line = null;
            for (int i = 0; i < 50 && line == null; i++, Thread.Sleep(100))
                line = File.ReadAllLines(file).FirstOrDefault(l => l.EndsWith(message));
            Assert.EndsWith("log\\CreditRqst" + DateTime.Now.ToString("dd-MM-yyyy") + ".log", file);
            Assert.Matches(@"^\d\d:\d\d:\d\d\.\d{3} (AM|PM)  WARN : Requested for NSE", line);
        }

        // The writer thread a first line starts does not keep the process alive after the program closes.
        [Fact]
        public void WriterThreadEndsWithTheProgram()
        {
            Logger logger = new Logger();
            logger.WriteLine(LogType.Info, "Credit request screen opened");

            Thread writer = (Thread)typeof(Logger).GetField("LogMsgQThread", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(logger);
            Assert.True(writer.IsBackground);
        }
    }
}

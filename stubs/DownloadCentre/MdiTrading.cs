// Stand-in for the program's main window statics that the linked CompanyInfoReader reads (AppPath, AppName, pLogger), its log written to the console.
using System;

namespace Trading
{
    internal static class MdiTrading
    {
        public static string AppPath;
        public static string AppName = "Flip";
        public static readonly Log pLogger = new Log();

        internal class Log
        {
            public void WriteLine(Logging.LogType type, string message)
            {
                Console.WriteLine(type + ": " + message);
            }
        }
    }
}

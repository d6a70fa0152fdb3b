/*
 * Builds a lookup from numeric code to message text, read once in the constructor from
 * config\ErrorCodes.txt under MdiTrading.AppPath and exposed through the public m_Errorcode
 * dictionary.
 */
namespace Trading
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    public class ErrorCodeHelper
    {
        /// <summary>
        /// Stays null when the file cannot be opened, since the dictionary is created only after
        /// the reader opens.
        /// </summary>
        public Dictionary<int, string> m_Errorcode;

        public ErrorCodeHelper()
        {
            this.ParseErrorCode();
        }

        private void ParseErrorCode()
        {
            string str = MdiTrading.AppPath.ToString();
            try
            {
                string[] strArray;
                string str3;
                StreamReader reader = new StreamReader(str + @"\config\ErrorCodes.txt");
                this.m_Errorcode = new Dictionary<int, string>();
                while (!reader.EndOfStream)
                {
                    str3 = reader.ReadLine();
                    // Blank lines and lines starting with '#' are skipped; others split on '|'
                    // into code and text, e.g. "12|Bad price" maps 12 to "Bad price".
                    if (!string.IsNullOrEmpty(str3) && str3[0] != '#')
                    {
                        strArray = str3.Split(new char[] { '|' });
                        if (!strArray[0].Equals(""))
                        {
                            int key = int.Parse(strArray[0].ToString());
                            string str2 = strArray[1].Trim();
                            // A repeated code keeps its first text. A line that fails to parse,
                            // such as one without '|', ends the read; entries added before it
                            // remain.
                            if (!this.m_Errorcode.ContainsKey(key))
                            {
                                this.m_Errorcode.Add(key, str2);
                            }
                        }
                    }
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in ErrorCode file reading");
            }
        }
    }
}

/*
 * Loads two pipe-delimited files from the application's config folder into memory. ParseIndexes
 * fills a caller-supplied dictionary keyed by each line's first field, grouping that key's lines
 * into one IndexHelper. SetIndexScripsDataTable fills the shared static DtSecurityIndex table
 * once, taking its column names from the file's first line. Both methods log failures through
 * MdiTrading.pLogger instead of throwing; an IOException in ParseIndexes also shows a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Data;
using Logging;
using Trading;

namespace Trading
{
    /// <summary>
    /// Holds every line for one first-field key. IndexAndSubject maps each line's second field to
    /// its third, while IndexAndSymbol maps the same second field to the parsed fourth field only
    /// when that number is positive.
    /// </summary>
    public class IndexHelper
    {
        public string m_Exchange;
        public Dictionary<string, string> IndexAndSubject = new Dictionary<string, string>();
        public Dictionary<string, int> IndexAndSymbol = new Dictionary<string, int>();
    }

    public class ParseIndex
    {
        /// <summary>
        /// Shared by all instances and stays null until SetIndexScripsDataTable runs.
        /// </summary>
        public static DataTable DtSecurityIndex;
        public void ParseIndexes(Dictionary<string, IndexHelper> m_IndexHelp)
        {
            string Head1, Head2, Head3;
            int token = 0;
            string _AppPath = MdiTrading.AppPath;
            try
            {
                var streamR = new StreamReader(_AppPath + @"\config\Index_File.txt");
                while (!streamR.EndOfStream)
                {
                    // Reset for each line so that a line without a fourth field never keeps the
                    // previous line's number.
                    token = 0;
                    String entry = streamR.ReadLine();
                    // Blank lines and lines starting with '#' are skipped.
                    if (entry.Length > 0 && entry[0] != '#')
                    {

                        var s = entry.Split('|');
                        Head1 = s[0];
                        Head2 = s[1];
                        Head3 = s[2];

                        // For the line "A|B|C|12" the token is 12, so B goes into both maps. For
                        // "A|B|C" or "A|B|C|0" the token stays 0, so B goes only into
                        // IndexAndSubject.
                        if (s.Length >= 4 && !string.IsNullOrEmpty(s[3]))
                        {
                            token = Convert.ToInt32(s[3]);
                        }

                        // The first line seen for a key creates its IndexHelper, and later lines
                        // with that key add to it.
                        if (!m_IndexHelp.ContainsKey(Head1))
                        {
                            IndexHelper _IndHelp = new IndexHelper();
                            _IndHelp.m_Exchange = Head1;
                            _IndHelp.IndexAndSubject.Add(Head2, Head3);

                            if (token > 0)
                            {
                                _IndHelp.IndexAndSymbol.Add(Head2, token);
                            }
                            m_IndexHelp.Add(Head1, _IndHelp);
                        }
                        else
                        {
                            m_IndexHelp[Head1].m_Exchange = Head1;
                            // Dictionary.Add throws when a second field repeats under the same
                            // key. The general catch below logs that, and no further lines are
                            // read.
                            m_IndexHelp[Head1].IndexAndSubject.Add(Head2, Head3);

                            if (token > 0)
                            {
                                m_IndexHelp[Head1].IndexAndSymbol.Add(Head2, token);
                            }
                        }


                    }
                }
            }
            catch (IOException ex)
            {
                MessageBox.Show("Error in Processing Index_File.\r\n" +
                    "Please close the file and restart application",
                    MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK,
                MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                MdiTrading.pLogger.WriteLine(LogType.Info, "Error  in index processing Indexhelper class" + ex.ToString());

            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(LogType.Info, "Error  in index processing Indexhelper class" + ex.ToString());
            }
        }

        public void SetIndexScripsDataTable()
        {
            // Loads only when the table is missing or empty, so repeated calls reuse the loaded
            // data. If a failure happens after some rows are added, those rows stay, and later
            // calls then skip loading.
            if (DtSecurityIndex == null || DtSecurityIndex.Rows.Count < 1)
            {
                DtSecurityIndex = new DataTable();
                try
                {
                    StreamReader _SIndex = new StreamReader(MdiTrading.AppPath + @"\config\SecurityIndex.txt");
                    String[] colnames = _SIndex.ReadLine().Split('|');

                    foreach (var colmns in colnames)
                    {
                        string originalColmns = colmns;

                        // Removes #, ', & and + from each header, so "Code#" becomes the column
                        // "Code". A name that matches an existing column after this removal is not
                        // added a second time.
                        originalColmns = originalColmns.Replace("#","");
                        originalColmns = originalColmns.Replace("\'", "");
                        originalColmns = originalColmns.Replace("&", "");
                        originalColmns = originalColmns.Replace("+", "");

                        if (!DtSecurityIndex.Columns.Contains(originalColmns))
                        {
                            DtSecurityIndex.Columns.Add(originalColmns);
                        }
                    }
                    int i = 1;
                    while (!_SIndex.EndOfStream)
                    {
                        var line = _SIndex.ReadLine();
                        // Blank lines and lines starting with #, @ or ~ are skipped. Each
                        // remaining line's fields fill the columns in header order.
                        if (line.Length > 0 && line[0] != '#' && line[0] != '@' && line[0] != '~')
                        {
                            var data = line.Split('|');
                            DtSecurityIndex.Rows.Add(data);
                        }
                        i++;
                    }
                    _SIndex.Close();                    

                }
                catch (IOException ex)
                {
                    MdiTrading.pLogger.WriteLine(LogType.Info, "Error  in SetIndexScripsDataTable" + ex); 

                }
                catch (Exception ex)
                {
                    MdiTrading.pLogger.WriteLine(LogType.Info, "Error  in SetIndexScripsDataTable" + ex);
                }
            }
        }




    }

}

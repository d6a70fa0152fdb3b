/*
 * Loads a tab-separated field definition file into a dictionary that maps each integer field ID to
 * a small type code. SetFID reads the file line by line and adds entries to FidList. GetFIDDict
 * hands out that same dictionary. Read errors are logged, and an IO error also shows a message
 * box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic; 

namespace Trading
{
    public  class FIDHelper
    {
        string HelperName;
        /// <summary>
        /// Type codes are 1 NUMERIC, 2 SIGNEDNUMERIC, 3 INTEGER, 4 LONGINTEGER and 0 for any other
        /// type name.
        /// </summary>
        Dictionary<int,int>  FidList;

        public FIDHelper()
        {
            FidList = new Dictionary<int, int>();
        }

        public string SetGetHelperName
        {
            get { return HelperName; }
            set { HelperName = value; }
        }

        /// <summary>
        /// A missing file leaves the dictionary unchanged. Each data line needs at least three
        /// tab-separated columns: column 0 is parsed as the ID, column 2 is the type name, and
        /// column 1 is ignored. Example: "22\tLast\tNUMERIC" adds 22 -&gt; 1.
        /// </summary>
        public void SetFID(string tszFile)
        {
            try
            {
                if (File.Exists(tszFile))
                {
                    int nfid ;
                    int ftype;
                    string[] tskey;
                    string tszLine;
                    StreamReader tsFile = new StreamReader(tszFile.ToString());
                    tszLine = tsFile.ReadLine();
                    while (tszLine != null)
                    {
                        // Empty lines and lines starting with '#' are skipped.
                        if (tszLine.Length == 0 || tszLine[0] == '#')
                        {
                            //do nothing
                        }
                        else
                        {
                            tskey = tszLine.Split('\t');
                            nfid = int.Parse(tskey[0]);
                            switch (tskey[2])
                            {
                                case "NUMERIC": ftype = 1; break;
                                case "SIGNEDNUMERIC": ftype = 2; break;
                                case "INTEGER": ftype = 3; break;
                                case "LONGINTEGER": ftype = 4; break;
                                default: ftype = 0; break;
                            }
                            // Add throws on a duplicate ID, and a bad ID or a short line also
                            // throws. The general handler below logs the error, and loading stops
                            // at that line with the earlier entries kept. Calling SetFID twice on
                            // the same file therefore fails at its first data line.
                            FidList.Add(nfid, ftype);
                        }
                        tszLine = tsFile.ReadLine();
                    }
                    tsFile.Close();
                }
                       }
            catch (System.IO.IOException Exe)
            {
                // IOException, for example when the file is held open elsewhere, shows this box
                // and then logs the error.
                MessageBox.Show("Error in processing Field File.\r\nPlease close the file and restart application", MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Error  in FID read processing FIDhelper class" + Exe.ToString() );

            }
            catch (Exception Excp)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Error  in FID read processing FIDhelper class" + Excp.ToString());

            }
            }

        /// <summary>
        /// Returns the live dictionary rather than a copy, so later SetFID calls change what
        /// callers already hold.
        /// </summary>
        public Dictionary<int,int> GetFIDDict()
            {
                return FidList;
            }

        }
        
    
   

}

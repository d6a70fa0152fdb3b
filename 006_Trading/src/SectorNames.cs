/*
 * Reads the sector configuration file into two static lookups. Each numbered entry goes into
 * m_SectorList keyed by number, and entries below 1000 also go into Mainsector keyed by name.
 * ParseSector must run before either list is read.
 */
using System;
using System.Collections.Generic;


namespace Trading
{
    /// <summary>
    /// Class to hold the Sector Names for Main and Subsectors
    /// </summary>
    public class SectorNames
    {
        /// <summary>
        /// SortedList of the ALL Sectors
        /// </summary>

        public static SortedList<int, string> m_SectorList;
        /// <summary>
        /// SortedList of the Main Sectors
        /// </summary>
        /// 
        public static SortedList<string, int> Mainsector;

        /// <summary>
        /// Function to parse the Sectornames from the sector configuration file
        /// </summary>
        public static void ParseSector()
        {
            // Mainsector is rebuilt before the file opens, so a failed open leaves it empty while
            // m_SectorList keeps its old value, null on the first call.
            Mainsector = new SortedList<string, int>();
            string spath = MdiTrading.AppPath;

            try
            {

                System.IO.StreamReader f = new System.IO.StreamReader(spath + "\\config\\SecuritySector_Subsector.txt");
                m_SectorList = new SortedList<int, string>();

                string line;
                while (!f.EndOfStream == true)
                {
                    line = f.ReadLine();
                    // Empty lines and lines starting with '#' are skipped; for example "12|Banks"
                    // gives m_SectorList[12] = "Banks" and Mainsector["Banks"] = 12, while
                    // "1205|Loans" only enters m_SectorList.
                    if (line.Length > 0 && line[0] != '#')
                    {
                        String[] spStr = line.Split('|');
                        if (!(spStr[0].Equals("")))
                        {
                            int sectorno = Int32.Parse(spStr[0].ToString());
                            string sectorname = spStr[1].Trim();
                            // A repeated number or main sector name, a non-numeric first field or
                            // a missing second field throws into a catch below, ending the parse
                            // at that line.
                            m_SectorList.Add(sectorno, sectorname);
                            if (sectorno < 1000)
                            {
                                Mainsector.Add(sectorname, sectorno);
                            }

                        }
                    }
                }
                f.Close();
            }
            catch (System.IO.IOException err)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Error in parsing sector file : "  + err.ToString());

            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Error  in symbol processing cmhelper class" + ex.ToString());
            }

        }


    }
}

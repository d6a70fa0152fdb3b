using System;
using System.IO;

namespace Trading
{
    /// <summary>
    /// Fetches the files the program reads from config\ out of the download centre (m_downloadCenter):
    /// CompanySettings.xml, Index_File.txt, SecurityIndex.txt, SecuritySector_Subsector.txt and the
    /// symbol lists symbol_list_[exg]_1.csv. Each file is saved only when the download is complete, so a
    /// failed download keeps the copy from the last start.
    /// </summary>
    public class SymbolsDownload
    {
        /// <summary>
        /// The download-centre address of a file; the version asks past any cache for the current copy.
        /// </summary>
        public static string GetUrl(string fileName, object version)
        {
            string url = MdiTrading.m_downloadCenter.TrimEnd('/') + "/" + fileName;
            if (version != null && version.ToString() != "")
                url += "?ver=" + Uri.EscapeDataString(version.ToString());
            return url;
        }

        /// <summary>
        /// Downloads remoteFilename to localPath; returns the number of bytes saved, 0 when nothing came.
        /// </summary>
        public int DownloadFile(string remoteFilename, string localPath)
        {
            string temp = localPath + ".part";
            try
            {
                System.Net.WebRequest request = System.Net.WebRequest.Create(remoteFilename);
                request.Headers.Add("Cache-Control", "no-cache");
                int bytes = 0;
                using (System.Net.WebResponse response = request.GetResponse())
                using (Stream remote = response.GetResponseStream())
                using (Stream local = File.Create(temp))
                {
                    byte[] buffer = new byte[4096];
                    int read;
                    while ((read = remote.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        local.Write(buffer, 0, read);
                        bytes += read;
                    }
                }
                if (bytes > 0)
                {
                    if (File.Exists(localPath))
                        File.Delete(localPath);
                    File.Move(temp, localPath);
                }
                return bytes;
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Unable to download " + remoteFilename + " -- " + ex.Message);
                return 0;
            }
            finally
            {
                if (File.Exists(temp))
                    File.Delete(temp);
            }
        }

        private int DownloadConfigFile(string fileName, object version)
        {
            return DownloadFile(GetUrl(fileName, version), MdiTrading.AppPath + @"\config\" + fileName);
        }

        /// <summary>
        /// The company settings arrive as plain XML at CompanyInfoReader's file; the reader stores them
        /// in its own form when it next opens them.
        /// </summary>
        public void DownloadCompanySettings(string version)
        {
            DownloadFile(GetUrl("CompanySettings.xml", version), CompanyInfoReader.FileName);
        }

        public void DownloadIndex_File(object version)
        {
            try { DownloadConfigFile("Index_File.txt", version); }
            finally { MdiTrading.indexfileEvents.Set(); }
        }

        public void DownloadSector_File(object version)
        {
            try { DownloadConfigFile("SecuritySector_Subsector.txt", version); }
            finally { MdiTrading.subsectorEvents.Set(); }
        }

        public void DownloadSecurityIndex_File(object version)
        {
            try { DownloadConfigFile("SecurityIndex.txt", version); }
            finally { MdiTrading.securityEvents.Set(); }
        }

        /// <summary>
        /// The symbol list of one exchange, read by ExchangeHelper as config\symbol_list_[exg]_1.csv.
        /// </summary>
        public int DownloadSymbolList(string exchange, object version)
        {
            return DownloadConfigFile("symbol_list_" + exchange.ToLower() + MdiTrading.csvname, version);
        }
    }
}

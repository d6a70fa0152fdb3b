/*
 * Loads an XML config file into a dictionary that maps each child element's Caption attribute to
 * its URL attribute, and can refresh that file from a remote address. The constructor loads the
 * file once, and ReadFromXml walks the children of the CompanyInfo root. VersionCheck reads a
 * version from the address's query part and compares it with the root's Version attribute. When
 * they differ, DownloadFile overwrites the local file and OpenFile reloads it. Load, parse and
 * download errors are logged rather than thrown, so callers can get partial or empty results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Trading
{
    class MIXmlReader
    {
        /// <summary>
        /// Static, so every instance reads and saves the same file.
        /// </summary>
        public static string m_FileName = MdiTrading.AppPath + "\\config\\MIXmlReader.xml";
        XmlDocument m_xmlDoc;
        XmlNode m_xmlRoot;
        FileStream m_fstream;
        Dictionary<string, string> MiCompanyInfo = new Dictionary<string, string>();
        public MIXmlReader()
        {
            m_xmlDoc = new XmlDocument();
            // With no resolver, external DTDs or entities referenced by the file are not fetched
            // while loading.
            m_xmlDoc.XmlResolver = null;
            OpenFile();
        }
        public void OpenFile()
        {
            try
            {
                // A failed load is only logged, so m_xmlRoot keeps whatever value it had before.
                m_xmlDoc.Load(m_FileName);
                m_xmlRoot = m_xmlDoc.DocumentElement;

            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in loading MIXmlReader file" + ex.Message);
            }
        }
        /// <summary>
        /// Writes the in-memory document back to disk, then reopens the file in append mode only to
        /// add a trailing newline.
        /// </summary>
        public void CloseFile()
        {
            m_xmlDoc.Save(m_FileName);

            StreamWriter Output1 = new StreamWriter(m_FileName, true);
            Output1.WriteLine();
            Output1.Close();
        }
        /// <summary>
        /// MiCompanyInfo is a field, so repeated calls add to the same dictionary and keep the
        /// first URL seen for each caption.
        /// </summary>
        public Dictionary<string, string> ReadFromXml()
        {
           
            XmlNode CompanyInfoNode = m_xmlDoc.SelectSingleNode("/CompanyInfo");
            if (CompanyInfoNode != null)
            {
                XmlAttributeCollection rowColl;
                
                foreach (XmlNode child in CompanyInfoNode.ChildNodes)
                {
                    // A child without Caption or URL, or a non-element child with no attributes,
                    // throws here; the catch skips only that child and the loop continues.
                    try
                    {

                        rowColl= child.Attributes;
                        if (!MiCompanyInfo.ContainsKey(rowColl.GetNamedItem("Caption").InnerText.ToString()))
                        {
                            MiCompanyInfo.Add(rowColl.GetNamedItem("Caption").InnerText.ToString(), rowColl.GetNamedItem("URL").InnerText.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in MIXmlReader attribute" + ex.Message);
                    }

                }
                
            }

            return MiCompanyInfo;

        }
        public void VersionCheck(string URL)
        {
            try
            {
                string updatedVersion = "";
                // For input "a&v=3", the split gives "a" and "v=3", and the text after '=' makes
                // updatedVersion "3". Without an '&', updatedVersion stays empty and nothing is
                // done.
                string[] _sIniPathSpllit = URL.Split('&');
                string _sINIpath = _sIniPathSpllit[0];
                if (_sIniPathSpllit.Length >= 2)
                {
                    updatedVersion = _sIniPathSpllit[1].Substring(_sIniPathSpllit[1].IndexOf('=') + 1);
                }
                string currentVersion = "";
               
                int ret = 0;
                if (updatedVersion.Trim() != "")
                {
                    XmlNode CompanyInfoNode = m_xmlDoc.SelectSingleNode("/CompanyInfo");
                    if (CompanyInfoNode != null)
                    {
                        // If the root has no Version attribute, GetNamedItem returns null and the
                        // exception lands in the outer catch, so no download happens.
                        if (CompanyInfoNode.Attributes.GetNamedItem("Version").InnerXml != null)
                        {

                            currentVersion = CompanyInfoNode.Attributes.GetNamedItem("Version").InnerXml.ToString();

                        }
                    }
                    if (!updatedVersion.Equals(currentVersion))
                    {

                        // The whole URL, including the '&' part, is requested.
                        ret = DownloadFile(URL, MdiTrading.AppPath + "\\config\\MIXmlReader.xml");

                        // The reload happens only when at least one byte was copied; otherwise the
                        // in-memory document stays as it was.
                        if (ret > 0)
                        {
                            OpenFile();
                        }
                    }
                }
                
            
            
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in loading MiXmlFile:-" + ex.Message);
            }
        }
       

        /// <summary>
        /// Returns the number of bytes copied, which is 0 if the request or response fails before
        /// any read.
        /// </summary>
        public int DownloadFile(string remoteFilename, string localPath)
        {
            int bytesProcessed = 0;
            Stream remoteStream = null;
            Stream localStream = null;
            System.Net.WebResponse response = null;
            try
            {
                System.Net.WebRequest request = System.Net.WebRequest.Create(remoteFilename);
                if (request != null)
                {
                    // Asks servers and proxies for a fresh copy instead of a cached one.
                    request.Headers.Add("Cache-Control", "no-cache");
                    response = request.GetResponse();
                    if (response != null)
                    {
                        remoteStream = response.GetResponseStream();
                        localStream = File.Create(localPath);

                        byte[] buffer = new byte[4096];
                        int bytesRead;

                        // Copies in 4096-byte chunks until Read returns 0; that final pass writes
                        // zero bytes.
                        do
                        {
                            bytesRead = remoteStream.Read(buffer, 0, buffer.Length);
                            localStream.Write(buffer, 0, bytesRead);

                            bytesProcessed += bytesRead;
                        } while (bytesRead > 0);
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Unable to download Symbols   --  " + remoteFilename + " -- " + ex.StackTrace + "   " + ex.InnerException);
            }
            finally
            {
                // Runs on both success and failure, so the response and both streams are closed
                // either way.
                if (response != null)
                {
                    response.Close();
                }
                if (remoteStream != null)
                {
                    remoteStream.Close();
                }
                if (localStream != null)
                {
                    localStream.Close();
                }
            }
            return bytesProcessed;
        }
    }
}

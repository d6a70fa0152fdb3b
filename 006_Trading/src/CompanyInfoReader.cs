/*
 * Keeps company settings in an XML document whose on-disk copy is held DES-encrypted in an
 * extensionless file beside a plaintext .xml working file. The constructor calls OpenFile, which
 * restores the plaintext through Decrypt when it is missing (or starts a fresh document), loads it
 * into the shared XmlDocument, and then re-encrypts through CloseFile and Encrypt so the plaintext
 * is deleted again. The getters read the in-memory document under a CompanyDetails root. The
 * setters save the plaintext file, which is only folded back into the encrypted copy the next time
 * OpenFile or CloseFile runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Logging;

namespace Trading
{
    /// <summary>
    /// This class is used to save the company settings information to xml
    /// </summary>
    internal class CompanyInfoReader
    {
        /// <summary>
        /// Single in-memory document shared by every method; Load in OpenFile replaces its
        /// contents.
        /// </summary>
        private readonly XmlDocument _xmlDoc;
        /// <summary>
        /// Set by OpenFile; SetVersion and RemoveAndSetCompanyUrl append to it, so it must be
        /// loaded first.
        /// </summary>
        private XmlNode _xmlRoot;
        /// <summary>
        /// Used only by CreateStream and closed there.
        /// </summary>
        private FileStream _fstream;
        /// <summary>
        /// Plaintext working path; the encrypted copy uses the same path without the .xml
        /// extension.
        /// </summary>
        public static String FileName = MdiTrading.AppPath + "\\config\\CompanySettings.xml";

        public CompanyInfoReader()
        {
            _xmlDoc = new XmlDocument();
            OpenFile();
        }

        /// <summary>
        /// Create FileStream if the specified file doesn't exists
        /// </summary>
        private void CreateStream()
        {
            // FileMode.Create truncates any existing plaintext file, including the empty one
            // Decrypt has just opened.
            _fstream = new FileStream(FileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);

            XmlNode rootNode = _xmlDoc.CreateElement("CompanySettings");
            // A new document gets only a CompanySettings root, so the CompanyDetails queries below
            // find nothing and the getters return empty results.
            _xmlDoc.PrependChild(rootNode);

            _xmlDoc.Save(_fstream);
            _fstream.Close();
        }

        /// <summary>
        /// Open the  specified file and loads into XmlDocument, in case of exception creates new file
        /// </summary>
        public void OpenFile()
        {
            try
            {
                // Only decrypt when no plaintext is left over; a leftover plaintext file, such as
                // one saved by a setter, is loaded as-is.
                if (!File.Exists(FileName))
                {
                    Decrypt();
                }
                _xmlDoc.Load(FileName);
                _xmlRoot = _xmlDoc.DocumentElement;
                // After a successful load the plaintext is re-saved and encrypted, and CloseFile
                // deletes it.
                if (File.Exists(FileName))
                {
                    CloseFile();
                }
            }
            catch (Exception)
            {
                // Reached when the file cannot be loaded as XML; falls back to a fresh document
                // with only a CompanySettings root, and any failure here is ignored.
                try
                {
                    XmlNode rootNode = _xmlDoc.CreateElement("CompanySettings");
                    _xmlDoc.PrependChild(rootNode);
                    _xmlDoc.Save(FileName);
                    _xmlDoc.Load(FileName);
                    _xmlRoot = _xmlDoc.DocumentElement;
                }
                catch
                {
                }
            }
                
            finally
            {
                // Removes any plaintext copy still on disk whatever the outcome, including the one
                // written by the fallback above.
                File.Delete(FileName);
            }
        }

        /// <summary>
        /// Saves the document and again encrypts
        /// </summary>
        public void CloseFile()
        {
            _xmlDoc.Save(FileName);
            // Appending opens the file at its end and adds a line terminator after the XML.
            var r = new StreamWriter(FileName, true);
            r.WriteLine();
            r.Close();
            // Encrypt then deletes the plaintext, so the encrypted file is the only copy left on
            // disk.
            Encrypt();
        }

        /// <summary>
        /// Encrypts the file using DES encryption
        /// </summary>
        public void Encrypt()
        {
            var fsInput = new FileStream(FileName, FileMode.Open, FileAccess.Read);
            var fsEncrypted = new FileStream(MdiTrading.AppPath + "\\config\\CompanySettings", FileMode.Create, FileAccess.Write);
            var key = new DESCryptoServiceProvider();
            key.Key = Encoding.ASCII.GetBytes("CHANGEME");
            key.IV = Encoding.ASCII.GetBytes("CHANGEME");
            ICryptoTransform desencrypt = key.CreateEncryptor();
            var cryptostream = new CryptoStream(fsEncrypted, desencrypt, CryptoStreamMode.Write);
            // Reads all but the final byte, so the last character of the line terminator added by
            // CloseFile is not encrypted.
            var bytearrayinput = new byte[(fsInput.Length - 1)];
            fsInput.Read(bytearrayinput, 0, bytearrayinput.Length);
            cryptostream.Write(bytearrayinput, 0, bytearrayinput.Length);
            cryptostream.Close();
            fsInput.Close();
            fsEncrypted.Close();
            // Deleting the plaintext here is what leaves only the encrypted copy behind.
            File.Delete(FileName);
        }

        /// <summary>
        /// Decrypts the file using DES decryption
        /// </summary>
        public void Decrypt()
        {
            // Opening the writer first creates or truncates the plaintext file before anything is
            // decrypted.
            var w = new StreamWriter(FileName);
            try
            {
                var key = new DESCryptoServiceProvider();
                key.Key = Encoding.ASCII.GetBytes("CHANGEME");
                key.IV = Encoding.ASCII.GetBytes("CHANGEME");
                ICryptoTransform desdecrypt = key.CreateDecryptor();
                if (File.Exists(MdiTrading.AppPath + "\\config\\CompanySettings"))
                {
                    FileStream fsread = new FileStream(MdiTrading.AppPath + "\\config\\CompanySettings", FileMode.Open, FileAccess.Read);
                    CryptoStream cryptostreamDecr = new CryptoStream(fsread, desdecrypt, CryptoStreamMode.Read);
                    // Decrypts the whole encrypted file into text and writes it to the plaintext
                    // path for OpenFile to load.
                    w.Write(new StreamReader(cryptostreamDecr).ReadToEnd());
                    w.Close();
                    fsread.Close();
                }
                else
                {
                    // With no encrypted copy, the writer is closed and CreateStream writes a fresh
                    // document in its place.
                    w.Close();
                    File.Delete("CompanySettings.xml");
                    CreateStream();
                }
            }
            catch(Exception e)
            {
                // Any decryption or I/O error is logged, shown to the user and ends the process.
                w.Close();
                MdiTrading.pLogger.WriteLine(LogType.Error, " Error in Decrypt:" + e.Message + ",  Stacktrace:" + e.StackTrace);
                MessageBox.Show("Cannot load companysettings file. Please contact administrator", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Gets the Company Name from the document defined by the Venue Exchange
        /// </summary>
        /// <returns>returns the company name</returns>
        public string GetCompanyName(string exchange)
        {
            try
            {
                // Returns an empty string when the Company node is absent.
                XmlNode companyNode = _xmlDoc.SelectSingleNode("/CompanyDetails/Company");
                string companyName = "";
                if (companyNode == null)
                {
                    return "";
                }

                foreach (XmlNode xmlNode in companyNode.ChildNodes)
                {
                    // When several children match, the last one wins; an empty exchange matches
                    // every child, and a null exchange throws and yields an empty string through
                    // the catch.
                    if (xmlNode.InnerText.Contains(exchange))
                    {
                        companyName = xmlNode.InnerText;
                    }
                }
                return companyName;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(LogType.Error,"GetCompanyName");
                return "";
            }
           
        }

        /// <summary>
        /// Gets the company settings URL's
        /// </summary>
        public Dictionary<string, string> GetUrl()
        {
            var urls = new Dictionary<string, string>();
            try
            {
                // Each child element of Url becomes one entry, keyed by its element name.
                XmlNode urlNode = _xmlDoc.SelectSingleNode("/CompanyDetails/Url");
                if (urlNode == null)
                {
                    return urls;
                }
                foreach (XmlNode xmlNode in urlNode.ChildNodes)
                {
                    // A repeated element name makes Add throw, which lands in the catch and ends
                    // the process.
                    urls.Add(xmlNode.Name, xmlNode.InnerText);
                }
                // Side effect: sets the application name from the APPLICATIONNAME entry, or a
                // fixed default when that entry is absent.
                MdiTrading.AppName = urls.ContainsKey("APPLICATIONNAME") ? urls["APPLICATIONNAME"] : "Flip";
                return urls;
            }
            catch(Exception e)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, " Error in GetUrl():" + e.Message + ", Stacktrace:" + e.StackTrace);
                MessageBox.Show("Cannot load companysettings file. Please contact administrator", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
                // Not reached after Environment.Exit; it is there so every code path returns a
                // value.
                return null;
            }
        }


        /// <summary>
        /// Gets the Settings version
        /// </summary>
        public string GetVersion()
        {
            try
            {
                string version = "";

                XmlNode versionNode = _xmlDoc.SelectSingleNode("/CompanyDetails/Version");
                if (versionNode == null)
                {
                    return version;
                }

                // Keeps the text of the last child; for a plain Version element that is its single
                // text node, such as "1.2" giving "1.2".
                foreach (XmlNode xmlNode in versionNode.ChildNodes)
                {
                    version = xmlNode.InnerText;
                }
                return version;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "GetVersion");
                return "";
            }
            
        }
        /// <summary>
        /// Creates a new Element and sets the specified string as its inner text 
        /// </summary>
        /// <param name="strVersion">Specifies the string to be set as the version</param>
        public void SetVersion(string strVersion)
        {
            try
            {
                XmlNode versionNode = _xmlDoc.SelectSingleNode("/CompanyDetails/Version");

                // A new element stores the value as given, while an existing one is stored
                // upper-cased and trimmed, so " v1 " becomes "V1".
                if (versionNode == null)
                {
                    XmlElement versionElement = _xmlDoc.CreateElement("Version");
                    versionElement.InnerText = strVersion;
                    _xmlRoot.AppendChild(versionElement);
                }
                else
                {
                    versionNode.InnerText = strVersion.ToUpper().Trim();
                }

                // Writes plaintext only; it is not encrypted here.
                _xmlDoc.Save(FileName);
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, @"SettingsReader.strVersion. Error in writing ");
            }
            
        }

        /// <summary>
        /// Removes the child of the elements and new child based on the data table
        /// </summary>
        /// <param name="table">Specify the data tabe that contains the URL Key and Path</param>
        public void RemoveAndSetCompanyUrl(DataTable table)
        {
            try
            {
                XmlNode urlNode = _xmlDoc.SelectSingleNode("/CompanyDetails/Url");
                if (urlNode == null)
                {
                    return;
                }
                // RemoveAll clears the Url node's children and attributes before it is rebuilt
                // from the table.
                foreach (XmlNode xmlnode in urlNode.ChildNodes)
                {
                    urlNode.RemoveAll();
                    _xmlDoc.Save(FileName);
                }
                foreach (DataRow tableRow in table.Rows)
                {
                    // Rows are only added when the table has an ULTIMATEKEY column; each key
                    // becomes an element name, so a key that is not a valid XML name throws and
                    // ends the process.
                    if (table.Columns.Contains("ULTIMATEKEY"))
                    {
                        XmlElement urlElement = _xmlDoc.CreateElement(tableRow["ULTIMATEKEY"].ToString());
                        urlElement.InnerText = tableRow["ULTIMATEPATH"].ToString();
                        urlNode.AppendChild(urlElement);
                    }
                }
                // Url already belongs to the document, so this moves it to be the last child of
                // the root.
                _xmlRoot.AppendChild(urlNode);
                _xmlDoc.Save(FileName);
            }
            catch(Exception e)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error," Error in RemoveAndSetCompanyURL:"+e.Message+", Stacktrace:"+e.StackTrace);
                MessageBox.Show("Cannot load companysettings file. Please contact administrator", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            }

        }

        /// <summary>
        /// Reads from the document and returns a list of Venue parameters based on the venue exchange specified
        /// </summary>
        /// <param name="Exg">The venue whose parameters are needed</param>
        /// <returns>returns a list of venue parameters</returns>
        public List<string> GetVenueDetails(string Exg)
        {
            try
            {
                var venueList = new List<string>();
                // Looks at the children of every VenueDescription node and keeps those whose Name
                // attribute equals the venue.
                XmlNodeList xmlnodeList = _xmlDoc.SelectNodes("/CompanyDetails/VenueDescription");

                foreach (XmlNode xmlnode in xmlnodeList)
                {
                    foreach (XmlNode xmlVenue in xmlnode)
                    {
                        // A child without a Name attribute, or a non-element child, throws here
                        // and the method returns null.
                        if (xmlVenue.Attributes.GetNamedItem("Name").Value == Exg)
                        {
                            foreach (XmlElement venue in xmlVenue)
                            {
                                // Collects the text of each element of a matching venue in
                                // document order; a child that is not an element throws and the
                                // method returns null.
                                venueList.Add(venue.InnerText);
                            }
                        }
                    }
                }
                return venueList;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "GetVenueDetails");
                return null;
            }
        }
    }
}

/*
 * Keeps three XML documents in memory for a trading client: user settings, exchange venues and
 * connection configuration, each stored as a file under the application's config folder. The
 * constructor calls LoadFile. LoadFile creates any missing file with a bare root, rebuilds a root
 * when a load fails, and brings the venue document up to date through WriteToExchange and
 * XmlCreation. Getters query a document by XPath and usually fall back to a fixed default when a
 * node is absent or unreadable; most single-value setters create or update one element and then
 * call Save, which rewrites all three files. ReadExchangeDetails, BlockExchange, SetExchanges and
 * SetExchangesForeColor use the xExchangeNode field that ReadExchanges or ReadAllExchanges sets,
 * and they locate venue values by child position, so the child order XmlCreation builds must stay
 * fixed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;


namespace Trading
{
    /// <summary>
    /// One instance owns all three documents. Setters change only the in-memory trees, so nothing
    /// reaches disk until Save, CloseFile, SetConnectionType, RemoveOrderTopicNode or a setter that
    /// calls Save runs. The bulk section writers append without saving, and ResetDoc empties the
    /// settings and configuration roots before they rebuild them.
    /// </summary>
    public class SettingsReader
    {
        #region "Class-Level Variables"
        /// <summary>
        /// These paths are fixed when the instance is created, from MdiTrading.AppPath.
        /// Settings.xml backs m_xmlDoc and holds per-user preferences under a Settings root.
        /// </summary>
        public string m_FileName = string.Concat(MdiTrading.AppPath, @"\config\Settings.xml");
        /// <summary>
        /// Exchanges.xml backs m_xmlDocExg. Its Venue elements sit under a nested Exchanges element
        /// inside the Exchanges root, which is why the venue queries use /Exchanges/Exchanges.
        /// </summary>
        public string m_Exchanges = string.Concat(MdiTrading.AppPath, @"\config\Exchanges.xml");
        /// <summary>
        /// Configuration.xml backs m_xmlConfigDoc. Encrypt replaces it with a protected copy named
        /// Configuration, with no extension, in the same folder, and Decrypt writes the plain file
        /// back.
        /// </summary>
        public string m_ConfigFileName = string.Concat(MdiTrading.AppPath, @"\config\Configuration.xml");
        // Xml handles.
        private System.Xml.XmlDocument m_xmlDoc;
        private System.Xml.XmlDocument m_xmlDocExg;
        private System.Xml.XmlDocument m_xmlConfigDoc;
        /// <summary>
        /// Root elements cached after each load. The setters append new elements to these, so each
        /// must point into the same document that Save writes; LoadFile and CreateStream refresh
        /// them after every reload.
        /// </summary>
        private System.Xml.XmlNode m_xmlRoot;
        private System.Xml.XmlNode m_ExgxmlRoot;
        private System.Xml.XmlNode m_ConfigxmlRoot;
        private ServerType m_ServerType;
        /// <summary>
        /// Stream shared by the code that creates a file from scratch. It is closed right after
        /// each save, so it is never left open between calls.
        /// </summary>
        private FileStream m_fstream;
        /// <summary>
        /// Set only by ReadExchanges and ReadAllExchanges, to the nested /Exchanges/Exchanges
        /// element. ReadExchangeDetails, BlockExchange, SetExchanges and SetExchangesForeColor
        /// dereference it without a null check, so one of those two readers has to run first.
        /// </summary>
        private System.Xml.XmlNode xExchangeNode;
        /// <summary>
        /// Created the first time LoadFile finds no configuration file, and kept so that a later
        /// LoadFile call reuses the same form.
        /// </summary>
        private frmInitialSetup obj_frmInitialSetup;
        /// <summary>
        /// Public defaults. getHttpLockTimeLoginTopic and SetHttpLockTimeLoginTopic take ref
        /// parameters with these same names, which hide the fields inside those methods, so neither
        /// method reads or updates these fields.
        /// </summary>
        public string HTTPLogoutTime = "20";
        public string LockTime = "10";
        public string LoginTopic = "";
        #endregion




        #region "Public Interfaces"

        /// <summary>
        /// All three documents are created before LoadFile runs, because LoadFile writes into them
        /// when a file is missing or cannot be parsed.
        /// </summary>
        public SettingsReader()
        {
            // Set up handles for reading and writing to the XML file.
            m_xmlDoc = new System.Xml.XmlDocument();
            m_xmlDocExg = new System.Xml.XmlDocument();
            m_xmlConfigDoc = new System.Xml.XmlDocument();
            // With a null resolver the documents do not fetch external DTDs or entities that a
            // file might reference while it is loaded.
            m_xmlDoc.XmlResolver = null;
            m_xmlDocExg.XmlResolver = null;
            m_xmlConfigDoc.XmlResolver = null;

            LoadFile();
        }

        /// <summary>
        /// The order matters. The configuration check comes first so that the setup dialog can
        /// finish before anything is read. Settings.xml and Exchanges.xml are created before the
        /// loads so that each Load has a well-formed file to open. Each of the three loads has its
        /// own catch, so one broken file does not stop the other two from loading.
        /// </summary>
        public void LoadFile()
        {
            FileInfo fcConfig = new FileInfo(m_ConfigFileName);
            FileInfo fc = new FileInfo(m_FileName);
            FileInfo fcExh = new FileInfo(m_Exchanges);
            
            // ShowDialog blocks until the setup form closes. The configuration load further down
            // then reads whatever file the form left behind, or builds an empty Configuration root
            // if there is still no file.
            if (!fcConfig.Exists)
            {
                if (obj_frmInitialSetup == null)
                {
                    obj_frmInitialSetup = new frmInitialSetup();
                }
                obj_frmInitialSetup.BringToFront();
                obj_frmInitialSetup.ShowDialog();
            }

            // A missing settings file is written with an empty Settings root through a stream
            // opened with FileMode.Create, so the load below always finds a document.
            if (!fc.Exists)
            {
                m_fstream = new FileStream(m_FileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                System.Xml.XmlNode elmRoot = m_xmlDoc.CreateElement("Settings");
                m_xmlDoc.PrependChild(elmRoot);
                m_xmlDoc.Save(m_fstream);
                m_fstream.Close();
            }
            // A new exchanges file gets only the bare Exchanges root. WriteToExchange looks for
            // Venue elements under a nested Exchanges element, and XmlCreation attaches new venues
            // only to that nested element, so a file made here keeps just its root after
            // migration.
            if (!fcExh.Exists)
            {
                m_fstream = new FileStream(m_Exchanges, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                System.Xml.XmlNode elmRoot = m_xmlDocExg.CreateElement("Exchanges");
                m_xmlDocExg.PrependChild(elmRoot);
                m_xmlDocExg.Save(m_fstream);
                m_fstream.Close();
            }

            // If the load throws, for example on a malformed file, the catch prepends a fresh
            // Settings root, saves it over the file and reloads it. The old contents of the file
            // are therefore replaced and m_xmlRoot points at the new root.
            try
            {
                m_xmlDoc.Load(m_FileName);
                m_xmlRoot = m_xmlDoc.DocumentElement;
            }
            catch (Exception ex)
            {
                XmlNode elmRoot = m_xmlDoc.CreateElement("Settings");
                m_xmlDoc.PrependChild(elmRoot);
                m_xmlDoc.Save(m_FileName);
                m_xmlDoc.Load(m_FileName);
                m_xmlRoot = m_xmlDoc.DocumentElement;
            }
            try
            {
              
                // After a successful load the venue list is brought up to date and saved straight
                // away by WriteToExchange, before any ReadExchanges call sees it.
                m_xmlDocExg.Load(m_Exchanges);
                m_ExgxmlRoot = m_xmlDocExg.DocumentElement;                
                if (m_xmlDocExg != null)
                {
                    WriteToExchange(m_xmlDocExg, m_ExgxmlRoot);
                }
            }
            catch (Exception ex)
            {
                // This catch handles a failure in either the load or WriteToExchange. In both
                // cases the exchanges file is rewritten with a fresh root and reloaded.
                XmlNode elmRoot = m_xmlDocExg.CreateElement("Exchanges");
                m_xmlDocExg.PrependChild(elmRoot);
                m_xmlDocExg.Save(m_Exchanges);
                m_xmlDocExg.Load(m_Exchanges);
                m_ExgxmlRoot = m_xmlDocExg.DocumentElement;
            }


            try
            {
                // A configuration file that is absent, for instance because the setup form wrote
                // none, or that cannot be parsed, ends in the catch below. The catch writes a bare
                // Configuration root, so every configuration getter then returns its default.
                m_xmlConfigDoc.Load(m_ConfigFileName);
                m_ConfigxmlRoot = m_xmlConfigDoc.DocumentElement;
            }
            catch (Exception ex)
            {
                XmlNode elmRoot = m_xmlConfigDoc.CreateElement("Configuration");
                m_xmlConfigDoc.PrependChild(elmRoot);
                m_xmlConfigDoc.Save(m_ConfigFileName);
                m_xmlConfigDoc.Load(m_ConfigFileName);
                m_ConfigxmlRoot = m_xmlConfigDoc.DocumentElement;

            }
        }

        /// <summary>
        /// Writes the configuration document, then reopens the same file in append mode and adds
        /// one line break after the XML. The settings and exchanges documents are not saved here.
        /// </summary>
        public void CloseFile()
        {
            m_xmlConfigDoc.Save(m_ConfigFileName);
            System.IO.StreamWriter sw = new System.IO.StreamWriter(m_ConfigFileName, true);
            sw.WriteLine();
            sw.Close();
        }

        /// <summary>
        /// Rebuilds Configuration.xml from the connection data in Settings.xml. FileMode.Create
        /// truncates the file. A Configuration root is prepended, each Connection under
        /// /Settings/ConnectionType is copied along with the settings document's active type, and
        /// the tree is then written to the stream. The document is written only after every element
        /// is in place, so the file is filled once and then closed.
        /// </summary>
        private void CreateStream()
        {
            m_fstream = new FileStream(m_ConfigFileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            System.Xml.XmlNode elmRoot = m_xmlConfigDoc.CreateElement("Configuration");
            m_xmlConfigDoc.PrependChild(elmRoot);

            // Filled by GetConnectionDetailsFromSettings. A repeated Name attribute in the
            // settings file throws from Dictionary.Add and ends the rebuild before anything is
            // saved.
            Dictionary<string, ServerType> ConnectionTypeDictary = new Dictionary<string, ServerType>();
            GetConnectionDetailsFromSettings(ConnectionTypeDictary);
            string ConnectionString = getConnectionFromSettings();
            // The cached root has to be refreshed before SetConfigConnectionDetails runs, because
            // that method appends every new element to m_ConfigxmlRoot.
            m_ConfigxmlRoot = m_xmlConfigDoc.DocumentElement;
            // MessagingService is written as the text NILL, allowEdit as true, the test exchange
            // as empty and both edit switches as false. The last four flags come from getters that
            // search this same document; with only the empty root just added they find nothing and
            // return false.
            SetConfigConnectionDetails(ConnectionString, "NILL", ConnectionTypeDictary, true, "", false, false, GetAllowMultipleEXE(), GetSaveLTPMarketData(), GetManualSquareOff(), GetPortfolioExpiry());



            m_xmlConfigDoc.Save(m_fstream);
            m_fstream.Close();

        }

        /// <summary>
        /// Reads the plain configuration file into a buffer sized to its length and protects the
        /// bytes with the Windows data protection API. The result is written to the file named
        /// Configuration beside it, and the XML file is deleted. After a successful run, only the
        /// protected copy is on disk.
        /// </summary>
        public void Encrypt()
        {

            //Encrypts the file

            FileStream fIn = new FileStream(m_ConfigFileName, FileMode.Open, FileAccess.Read);
            FileStream fOut = new FileStream(MdiTrading.AppPath + @"\config\Configuration", FileMode.Create, FileAccess.Write);

            byte[] bin = new byte[fIn.Length];
            fIn.Read(bin, 0, bin.Length);
            // Protected for the current user of this machine, so no key is kept in the program.
            byte[] encrypted = ProtectedData.Protect(bin, null, DataProtectionScope.CurrentUser);
            fOut.Write(encrypted, 0, encrypted.Length);
            
            fIn.Close();
            fOut.Close();

            // The delete comes last, so the plain file is removed only after the protected copy
            // has been written and both streams are closed.
            File.Delete(m_ConfigFileName);
        }

        /// <summary>
        /// Restores Configuration.xml by unprotecting the Configuration file for the current
        /// Windows user and writing the decoded text. The writer is opened before the try, which
        /// creates or truncates Configuration.xml at once. If unprotecting fails, for example
        /// because the protected file is absent or was protected under another account, the catch
        /// only closes the writer and the XML file is left empty.
        /// </summary>
        public void Decrypt()
        {
            StreamWriter sw = new StreamWriter(m_ConfigFileName);     

            try
            {
                //DECRYPTS THE FILE

                if (File.Exists(m_ConfigFileName))
                {
                    // Unprotect succeeds only under the same user that ran Encrypt, because the
                    // data was protected with CurrentUser scope. It throws a
                    // CryptographicException otherwise, and that exception lands in the bare
                    // catch.
                    byte[] bin = ProtectedData.Unprotect(File.ReadAllBytes(MdiTrading.AppPath + @"\config\Configuration"), null, DataProtectionScope.CurrentUser);

                    // The bytes are decoded by a StreamReader, which uses UTF-8 unless a byte
                    // order mark says otherwise, and the text goes out through the writer opened
                    // above. The writer is closed straight after, so the file is complete before
                    // the method returns.
                    sw.Write(new StreamReader(new MemoryStream(bin)).ReadToEnd());
                    sw.Close();

                }
                else
                {
                    sw.Close();
                    File.Delete("Configuration.xml");
                    CreateStream();
                }


            }
            catch
            {
              sw.Close();
            }

        }

        /// <summary>
        /// Brings the venue document up to date in place and saves it to the exchanges path. A
        /// first pass over each Venue records which venue names exist, adds segment names that
        /// NSECD and MCXSX venues lack, and gives each venue empty colour children when they are
        /// missing. A second step calls XmlCreation for each of nine names the pass did not find,
        /// then saves once.
        /// </summary>
        public void WriteToExchange(XmlDocument Doc, XmlNode m_ExmlRoot)
        {
            // One flag per venue name that XmlCreation can add; each starts false and turns true
            // when the loop meets a Venue with exactly that VenueName. b_NSEcdOPT and b_MCXSXOPT
            // are used differently: they are reset and reused as segment-presence flags inside the
            // NSECD and MCXSX branches.
            bool b_NSEMF = false;
            bool b_MCX = false;
            bool b_MCXSX = false;
            bool b_NSEcdOPT = false;
            bool b_BSEFO = false;
            bool b_DGCX = false;
            bool b_Tadawul = false;
            bool b_MSM = false;
            bool b_MCXSXOPT = false;
            bool b_MCXSXCM = false;
            bool b_MCXSXFO = false;

            // Only Venue elements under the nested /Exchanges/Exchanges element are visited. A
            // document holding just the bare Exchanges root yields an empty list, so none of the
            // per-venue edits run.
            XmlNodeList NodeList = Doc.SelectNodes("/Exchanges/Exchanges/Venue");
            // SelectNodes on a document returns an empty list rather than null when nothing
            // matches. The creation step and the save below therefore run even when no venue
            // matched.
            if (NodeList != null)
            {
                foreach (XmlNode node in NodeList)
                {
                    // Each Venue needs a VenueName attribute. For one without it, GetNamedItem
                    // returns null and the Value access throws; LoadFile's catch then rebuilds the
                    // exchanges file with a bare root.
                    if (node.Attributes.GetNamedItem("VenueName").Value == "NSEMF")
                    {
                        b_NSEMF = true;

                    }
                    if (node.Attributes.GetNamedItem("VenueName").Value == "MCX")
                    {
                        b_MCX = true;

                    }
                    if (node.Attributes.GetNamedItem("VenueName").Value == "MCXSX")
                    {
                        b_MCXSX = true;
                    }
                    if (node.Attributes.GetNamedItem("VenueName").Value == "BSEFO")
                    {
                        b_BSEFO = true;
                    }
                    if (node.Attributes.GetNamedItem("VenueName").Value == "DGCX")
                    {
                        b_DGCX = true;
                    }
                    if (node.Attributes.GetNamedItem("VenueName").Value == "TADAWUL")
                    {
                        b_Tadawul = true;
                    }
                    if (node.Attributes.GetNamedItem("VenueName").Value == "MSM")
                    {
                        b_MSM = true;
                    }
                    if (node.Attributes.GetNamedItem("VenueName").Value == "MCXSXCM")
                    {
                        b_MCXSXCM = true;
                    }
                    if (node.Attributes.GetNamedItem("VenueName").Value == "MCXSXFO") //mcxsx fo
                    {
                        b_MCXSXFO = true;
                    }


                    // An NSECD venue has to list both OPTCUR and FUTIRT in its Segments element. A
                    // name already present is left alone, and the rest of the venue is not
                    // touched.
                    if (node.Attributes.GetNamedItem("VenueName").Value == "NSECD")
                    {
                        XmlNodeList SegmentList = node.SelectNodes("Segments/Segmentname");
                        foreach (XmlNode segmentnode in SegmentList)
                        {
                            if (segmentnode.InnerText.Equals("OPTCUR"))
                            {
                                b_NSEcdOPT = true;
                            }
                        }

                        if (b_NSEcdOPT == false)
                        {
                            // The new Segmentname is appended only to the child named Segments, so
                            // OPTCUR ends up as the last segment of that list.
                            foreach (XmlElement element in node)
                            {
                                if (element.Name == "Segments")
                                {
                                    XmlElement element1 = Doc.CreateElement("Segmentname");
                                    element1.InnerText = "OPTCUR";
                                    element.AppendChild(element1);
                                }
                            }
                        }

                   
                        // The flag is cleared and reused to test for FUTIRT, so the OPTCUR result
                        // above has no effect on this check.
                        b_NSEcdOPT = false;
                        foreach (XmlNode segmentnode in SegmentList)
                        {
                            if (segmentnode.InnerText.Equals("FUTIRT"))
                            {
                                b_NSEcdOPT = true;
                            }
                        }

                        if (b_NSEcdOPT == false)
                        {
                            foreach (XmlElement element in node)
                            {
                                if (element.Name == "Segments")
                                {
                                    XmlElement element1 = Doc.CreateElement("Segmentname");
                                    element1.InnerText = "FUTIRT";
                                    // FUTIRT goes just before the last Segmentname rather than at
                                    // the end. Example: with FUTCUR and OPTCUR listed, the count
                                    // is 2, the reference is item 0 (FUTCUR), and the order
                                    // becomes FUTCUR, FUTIRT, OPTCUR. With one segment or none,
                                    // the count minus 2 is negative and FUTIRT is appended
                                    // instead.
                                    if (node.SelectNodes("Segments/Segmentname").Count - 2 >= 0)
                                    {
                                        element.InsertAfter(element1, node.SelectNodes("Segments/Segmentname")[node.SelectNodes("Segments/Segmentname").Count - 2]);
                                    }
                                    else
                                    {
                                        element.AppendChild(element1);
                                    }
                                }
                            }
                        }
                    }

                    // An MCXSX venue gets the same OPTCUR check. FUTCUR is then made present
                    // either by renaming an existing FUT segment or by appending a new one.
                    if (node.Attributes.GetNamedItem("VenueName").Value == "MCXSX")
                    {
                        XmlNodeList SegmentList = node.SelectNodes("Segments/Segmentname");
                        foreach (XmlNode segmentnode in SegmentList)
                        {
                            if (segmentnode.InnerText.Equals("OPTCUR"))
                            {
                                b_MCXSXOPT = true;
                            }
                        }

                        if (b_MCXSXOPT == false)
                        {
                            foreach (XmlElement element in node)
                            {
                                if (element.Name == "Segments")
                                {
                                    XmlElement element1 = Doc.CreateElement("Segmentname");
                                    element1.InnerText = "OPTCUR";
                                    element.AppendChild(element1);
                                }
                            }
                        }

                        b_MCXSXOPT = false;
                        foreach (XmlNode segmentnode in SegmentList)
                        {
                            if (segmentnode.InnerText.Equals("FUTCUR"))
                            {
                                b_MCXSXOPT = true;                                
                            }
                            // A segment named FUT is renamed in place to FUTCUR and counts as
                            // present, so no second FUTCUR is appended below.
                            if (segmentnode.InnerText.Equals("FUT"))
                            {
                                segmentnode.InnerText = "FUTCUR";
                                b_MCXSXOPT = true;
                            }
                        }


                        if (b_MCXSXOPT == false)
                        {
                            foreach (XmlElement element in node)
                            {
                                if (element.Name == "Segments")
                                {
                                    XmlElement element1 = Doc.CreateElement("Segmentname");
                                    element1.InnerText = "FUTCUR";
                                    element.AppendChild(element1);
                                }
                            }
                        }
                        
                    }

                    // Every venue, whatever its name, gets empty ExchangeColor and
                    // TradtoTardeColor children when they are absent. They are appended at the
                    // end, so they land at positions 5 and 6, which the positional readers use,
                    // only when the venue already had exactly the five children that XmlCreation
                    // writes.
                    XmlNode Colornode = node.SelectSingleNode("ExchangeColor");
                    if (Colornode == null)
                    {
                        XmlElement element1 = Doc.CreateElement("ExchangeColor");
                        element1.InnerText = "";
                        node.AppendChild(element1);
                    }
                    XmlNode TradtoTradenode = node.SelectSingleNode("TradtoTardeColor");
                    if (TradtoTradenode == null)
                    {
                        XmlElement element1 = Doc.CreateElement("TradtoTardeColor");
                        element1.InnerText = "";
                        node.AppendChild(element1);
                    }
                }

                // A missing venue is added with its fixed exchange type, prefix and segment list.
                // Example: a document without MCX gains a Venue with type FO, prefix 6. and the
                // single segment FUTCOM, hidden until SetExchanges marks it visible.
                if (b_NSEMF == false)
                {
                    string[] NSEMFSegment = new string[] { "NSEMF" };
                    XmlCreation(Doc, "NSEMF", "MF", "9.", NSEMFSegment);
                }
                if (b_MCX == false)
                {
                    string[] MCXSegment = new string[] { "FUTCOM" };
                    XmlCreation(Doc, "MCX", "FO", "6.", MCXSegment);
                }
                if (b_MCXSX == false)
                {
                    string[] MCXSXSegment = new string[] { "FUTCUR", "OPTCUR" };
                    XmlCreation(Doc, "MCXSX", "FO", "8.", MCXSXSegment);
                }
                if (b_BSEFO== false)
                {
                    string[] BSEFOSegment = new string[] {"FUTIDX", "OPTIDX","FUTSTK","OPTSTK","FUTETF","OPTETF"};
                    XmlCreation(Doc, "BSEFO", "FO", "11.", BSEFOSegment);
                }
                if (b_DGCX == false)
                {
                    string[] DGCXSegment = new string[] { "FUTCOM", "OPTCOM" };
                    XmlCreation(Doc, "DGCX", "FO", "30.", DGCXSegment);
                }
                if (b_Tadawul == false)
                {
                    // TADAWUL and MSM are created with an empty Segments element. MCXSXCM instead
                    // gets one Segmentname with empty text, because its array holds a single empty
                    // string.
                    string[] TadawulSegment = new string[] {};
                    XmlCreation(Doc, "TADAWUL", "CM", "10.", TadawulSegment); 
                }
                if (b_MSM == false)
                {
                    string[] MSMSegment = new string[] {};
                    XmlCreation(Doc, "MSM", "CM", "20.", MSMSegment);
                }
                if (b_MCXSXCM == false)
                {
                    string[] MSXSXCMSegment = new string[] {""};
                    XmlCreation(Doc, "MCXSXCM", "CM", "12.", MSXSXCMSegment);
                }
                if (b_MCXSXFO == false)
                {
                    // FUTIDX appears twice in this array, so MCXSXFO is written with five
                    // Segmentname children, and ReadExchangeDetails later reports five segments
                    // for it.
                    string[] MCLConSegment = new string[] { "FUTIDX", "OPTIDX", "FUTSTK", "OPTSTK", "FUTIDX" };
                    XmlCreation(Doc, "MCXSXFO", "FO", "13.", MCLConSegment);

                }

                // The save runs whenever the node list is non-null, even when nothing changed, so
                // every LoadFile call rewrites Exchanges.xml.
                Doc.Save(m_Exchanges);
            }
        }


        /// <summary>
        /// Builds one Venue element with its children in a fixed order: Displayname, ExchangeType,
        /// Visible, Prefix, Segments, ExchangeColor, TradtoTardeColor. ReadExchanges reads Visible
        /// as child 2, ReadExchangeDetails reads children 0 to 6 by position, and SetExchanges and
        /// SetExchangesForeColor write children 2, 5 and 6, so inserting or reordering a child here
        /// shifts all of them. Each venue starts hidden, shows its own name as display name, and
        /// carries the Country attribute India.
        /// </summary>
        public void XmlCreation(XmlDocument XmlDoc, string Exchange, string ExgType, string Prefix, string[] SegmentName)
        {
            XmlNodeList NodeList = XmlDoc.SelectNodes("/Exchanges/Exchanges");
            XmlElement xmlDisplayname = XmlDoc.CreateElement("Displayname");
            XmlElement xmlExg = XmlDoc.CreateElement("ExchangeType");
            XmlElement xmlVisible = XmlDoc.CreateElement("Visible");
            XmlElement xmlPrefix = XmlDoc.CreateElement("Prefix");
            XmlElement xmlSegments = XmlDoc.CreateElement("Segments");
            XmlElement xmlVenue = XmlDoc.CreateElement("Venue");
            xmlVenue.SetAttribute("VenueName", Exchange);
            xmlVenue.SetAttribute("Country", "India");
            xmlDisplayname.InnerText = Exchange;
            xmlExg.InnerText = ExgType;
            xmlVisible.InnerText = "false";
            xmlPrefix.InnerText = Prefix;
            // One Segmentname per array entry, in array order. An empty array leaves Segments with
            // no children, which ReadExchangeDetails turns into an empty segment list.
            for (int i = 0; i <= SegmentName.Length - 1; i++)
            {
                XmlElement xmlSegmentName = XmlDoc.CreateElement("Segmentname");
                xmlSegmentName.InnerText = SegmentName[i];
                xmlSegments.AppendChild(xmlSegmentName);
            }
            xmlVenue.AppendChild(xmlDisplayname);
            xmlVenue.AppendChild(xmlExg);
            xmlVenue.AppendChild(xmlVisible);
            xmlVenue.AppendChild(xmlPrefix);
            xmlVenue.AppendChild(xmlSegments);
            
            // Only the first /Exchanges/Exchanges node receives the venue. When the document has
            // none, the loop body never runs and the venue stays detached, so the colour children
            // added below change nothing that gets saved.
            foreach (XmlNode node in NodeList)
            {
                node.AppendChild(xmlVenue);
                break;
            }

            // The colour elements are appended after the venue is attached. They still take
            // positions 5 and 6, because the five earlier children were all added above.
            XmlElement xmlColor = XmlDoc.CreateElement("ExchangeColor");
            xmlVenue.AppendChild(xmlColor);

            XmlElement xmlTradeToTest= XmlDoc.CreateElement("TradtoTardeColor");
            xmlVenue.AppendChild(xmlTradeToTest);
        }

        /// <summary>
        /// Deletes the OrderTopics section from the settings root and saves the settings document
        /// at once; nothing is written when the section is absent. The /Settings query can match
        /// only the one document element, so the loop body runs at most once.
        /// </summary>
        public void RemoveOrderTopicNode()
        {
            XmlNodeList NodeList = m_xmlDoc.SelectNodes("/Settings");
            foreach (XmlNode node in NodeList)
            {
                if (node != null)
                {
                    // Each call removes only the first OrderTopics child of the root.
                    XmlNode OrdTopic = m_xmlDoc.SelectSingleNode("/Settings/OrderTopics");
                    if (OrdTopic != null)
                    {
                        node.RemoveChild(OrdTopic);
                        m_xmlDoc.Save(m_FileName);
                    }
                }
            }
        }

        /// <summary>
        /// Reads each Connection under /Settings/ConnectionType into a new ServerType keyed by its
        /// Name attribute and adds it to the caller's dictionary. ConnectionProtocol, ProxyEnabled,
        /// Server/ip, Server/secondaryMDSip, Proxy/ip, Proxy/port, TransactionIP, WebService and
        /// DownloadCenter are read without a null check, so a Connection lacking any of them throws
        /// to the caller. The remaining values keep the ServerType defaults when their elements are
        /// absent.
        /// </summary>
        public void GetConnectionDetailsFromSettings(Dictionary<string, ServerType> m_ConnectionType)
        {
            XmlNodeList NodeList = m_xmlDoc.SelectNodes("/Settings/ConnectionType/Connection");
            foreach (XmlNode node in NodeList)
            {
                // This local hides the m_ServerType field, so the loop never touches the field and
                // each Connection gets its own object.
                ServerType m_ServerType = new ServerType();
                m_ServerType.m_conntype = node.Attributes.GetNamedItem("Name").Value;
                XmlNode valueNode;
                valueNode = node.SelectSingleNode(".//ConnectionProtocol");
                m_ServerType.m_connprotocol = valueNode.InnerText;
                valueNode = node.SelectSingleNode(".//ProxyEnabled");
                // bool.Parse accepts True or False in any letter case, which matches the text
                // SetServerDetails writes, and throws on anything else, including an empty
                // element.
                m_ServerType.m_bProxy = bool.Parse(valueNode.InnerText);
                valueNode = node.SelectSingleNode(".//TcpEnabled");
                if (valueNode != null)
                {
                    m_ServerType.m_EnableTcp = bool.Parse(valueNode.InnerText);
                }
                valueNode = node.SelectSingleNode(".//Server/ip");
                m_ServerType.m_serverip = valueNode.InnerText;
                valueNode = node.SelectSingleNode(".//Server/secondaryMDSip"); 
                m_ServerType.m_secondaryserverip = valueNode.InnerText;
                valueNode = node.SelectSingleNode(".//Server/TCPPort"); 
                if (valueNode != null)
                {
                    // TryParse writes 0 into the port when the text is not a whole number. A blank
                    // or malformed port therefore reads as 0 instead of failing, while an absent
                    // element keeps the ServerType default.
                    int.TryParse(valueNode.InnerText, out m_ServerType.m_TCPport);
                }
                valueNode = node.SelectSingleNode(".//Server/secondaryTCPPort");
                if (valueNode != null)
                {
                    int.TryParse(valueNode.InnerText, out m_ServerType.m_secondaryserverport);
                }
                valueNode = node.SelectSingleNode(".//Server/RemotePort");
                if (valueNode != null)
                {
                    int.TryParse(valueNode.InnerText, out m_ServerType.m_RemotePort);
                }
                valueNode = node.SelectSingleNode(".//Server/UDPPort");
                if (valueNode != null)
                {
                    int.TryParse(valueNode.InnerText, out m_ServerType.m_UDPport);
                }
                valueNode = node.SelectSingleNode(".//Server/secondaryUDPPort");
                if (valueNode != null)
                {
                    int.TryParse(valueNode.InnerText, out m_ServerType.m_secondaryudpport);
                }
                valueNode = node.SelectSingleNode(".//Server/HTTPPort");
                if (valueNode != null)
                {
                    int.TryParse(valueNode.InnerText, out m_ServerType.m_HTTPport);
                }

                
                valueNode = node.SelectSingleNode(".//Proxy/ip");
                m_ServerType.m_proxyip = valueNode.InnerText;
                valueNode = node.SelectSingleNode(".//Proxy/port");
                int.TryParse(valueNode.InnerText, out m_ServerType.m_proxyport);
                valueNode = node.SelectSingleNode(".//TransactionIP");
                m_ServerType.m_transip = valueNode.InnerText;
                valueNode = node.SelectSingleNode(".//SecondaryTransactionIP");
                if (valueNode != null)
                {
                    m_ServerType.m_SecondaryTransIP= valueNode.InnerText;
                }
                valueNode = node.SelectSingleNode(".//WebService");
                m_ServerType.m_webservice = valueNode.InnerText;
                valueNode = node.SelectSingleNode(".//DownloadCenter");
                m_ServerType.m_downloadcenter = valueNode.InnerText;

                // The port for the active protocol is chosen from the trimmed protocol text: TCP
                // takes TCPPort, UDP takes RemotePort and HTTP takes HTTPPort. Example: the
                // protocol " UDP " with RemotePort 9000 gives m_serverport 9000. The match is
                // case-sensitive, so lower-case tcp, like any other text, leaves m_serverport at
                // its default.
                switch (m_ServerType.m_connprotocol.Trim())
                {
                    case "TCP":
                        m_ServerType.m_serverport = m_ServerType.m_TCPport;
                        break;
                    case "UDP":
                        m_ServerType.m_serverport = m_ServerType.m_RemotePort;
                        break;
                    case "HTTP":
                        m_ServerType.m_serverport = m_ServerType.m_HTTPport;
                        break;
                }
                // Add throws on a Name the dictionary already holds. Nothing catches it here, so
                // the remaining Connection elements are not read.
                m_ConnectionType.Add(m_ServerType.m_conntype, m_ServerType);
            }
        }

        /// <summary>
        /// Reads the same layout as GetConnectionDetailsFromSettings, but from
        /// /Configuration/ConnectionType in the configuration document. Here Server/ip and
        /// Server/secondaryMDSip are optional, and the primary and secondary MDS check flags are
        /// also read. ConnectionProtocol, ProxyEnabled, Proxy/ip, Proxy/port, TransactionIP,
        /// WebService and DownloadCenter must exist, or the call throws to the caller.
        /// </summary>
        public void GetConnectionDetails(Dictionary<string, ServerType> m_ConnectionType)
        {
            XmlNodeList NodeList = m_xmlConfigDoc.SelectNodes("/Configuration/ConnectionType/Connection");
            foreach (XmlNode node in NodeList)
            {
                ServerType m_ServerType = new ServerType();
                m_ServerType.m_conntype = node.Attributes.GetNamedItem("Name").Value;
                XmlNode valueNode;
                valueNode = node.SelectSingleNode(".//ConnectionProtocol");
                m_ServerType.m_connprotocol = valueNode.InnerText;
                valueNode = node.SelectSingleNode(".//ProxyEnabled");
                m_ServerType.m_bProxy = bool.Parse(valueNode.InnerText);
                valueNode = node.SelectSingleNode(".//TcpEnabled");
                if (valueNode != null)
                {
                    m_ServerType.m_EnableTcp = bool.Parse(valueNode.InnerText);
                }
                valueNode = node.SelectSingleNode(".//Server/ip");
                if (valueNode != null)
                {
                    m_ServerType.m_serverip = valueNode.InnerText;
                }
                valueNode = node.SelectSingleNode(".//Server/primaryMDSipCheck");
                if (valueNode != null)
                {
                    // bool.TryParse leaves the flag false when the text is not True or False in
                    // some letter case.
                    bool.TryParse(valueNode.InnerText, out m_ServerType.m_primaryMDSIpCheck);
                }
                valueNode = node.SelectSingleNode(".//Server/secondaryMDSip");
                if (valueNode != null)
                {
                    m_ServerType.m_secondaryserverip = valueNode.InnerText;
                }
                valueNode = node.SelectSingleNode(".//Server/secondaryMDSipCheck");
                if (valueNode != null)
                {
                    bool.TryParse(valueNode.InnerText, out m_ServerType.m_secondaryMDSIpcheck);
                }
                valueNode = node.SelectSingleNode(".//Server/TCPPort");
                if (valueNode != null)
                {
                    int.TryParse(valueNode.InnerText, out m_ServerType.m_TCPport);
                }
                valueNode = node.SelectSingleNode(".//Server/secondaryTCPPort");
                if (valueNode != null)
                {
                    int.TryParse(valueNode.InnerText, out m_ServerType.m_secondaryserverport);
                }
                valueNode = node.SelectSingleNode(".//Server/RemotePort");
                if (valueNode != null)
                {
                    int.TryParse(valueNode.InnerText, out m_ServerType.m_RemotePort);
                }
                valueNode = node.SelectSingleNode(".//Server/UDPPort");
                if (valueNode != null)
                {
                    int.TryParse(valueNode.InnerText, out m_ServerType.m_UDPport);
                }
                valueNode = node.SelectSingleNode(".//Server/secondaryUDPPort");
                if (valueNode != null)
                {
                    int.TryParse(valueNode.InnerText, out m_ServerType.m_secondaryudpport);
                }
                valueNode = node.SelectSingleNode(".//Server/HTTPPort");
                if (valueNode != null)
                {
                    int.TryParse(valueNode.InnerText, out m_ServerType.m_HTTPport);
                }
                valueNode = node.SelectSingleNode(".//Proxy/ip");
                m_ServerType.m_proxyip = valueNode.InnerText;
                valueNode = node.SelectSingleNode(".//Proxy/port");
                int.TryParse(valueNode.InnerText, out m_ServerType.m_proxyport);
                valueNode = node.SelectSingleNode(".//TransactionIP");
                m_ServerType.m_transip = valueNode.InnerText;
                valueNode = node.SelectSingleNode(".//SecondaryTransactionIP");
                if (valueNode != null)
                {
                    m_ServerType.m_SecondaryTransIP = valueNode.InnerText;
                }
                valueNode = node.SelectSingleNode(".//WebService");
                m_ServerType.m_webservice = valueNode.InnerText;
                valueNode = node.SelectSingleNode(".//DownloadCenter");
                m_ServerType.m_downloadcenter = valueNode.InnerText;

                // Port selection matches GetConnectionDetailsFromSettings, so both sources give
                // the same m_serverport for the same data.
                switch (m_ServerType.m_connprotocol.Trim())
                {
                    case "TCP":
                        m_ServerType.m_serverport = m_ServerType.m_TCPport;
                        break;
                    case "UDP":
                        m_ServerType.m_serverport = m_ServerType.m_RemotePort;
                        break;
                    case "HTTP":
                        m_ServerType.m_serverport = m_ServerType.m_HTTPport;
                        break;
                }
                m_ConnectionType.Add(m_ServerType.m_conntype, m_ServerType);
            }
        }

        /// <summary>
        /// Replaces the value of the first attribute on the configuration's ConnectionType element
        /// and saves Configuration.xml at once. It writes by position, so it changes Type only
        /// while Type is the first attribute, which is how SetConfigConnectionDetails creates the
        /// element. A configuration without ConnectionType throws here, and nothing catches it.
        /// </summary>
        public void SetConnectionType(string strConnectionType)
        {
            XmlNode node = m_xmlConfigDoc.SelectSingleNode("Configuration/ConnectionType");
            node.Attributes[0].Value = strConnectionType;
            m_xmlConfigDoc.Save(m_ConfigFileName);
        }

        /// <summary>
        /// Compares the text case-insensitively with TRUE. A missing element gives false here,
        /// while GetAllowEditing gives true for the same missing element.
        /// </summary>
        public bool AllowEditing
        {
            get
            {
                XmlNode node = m_xmlConfigDoc.SelectSingleNode("/Configuration/AllowEditing");
                if (node != null && node.InnerText.ToUpper().Equals("TRUE"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns Rv only when the element is absent. An element that exists but is empty returns
        /// an empty string.
        /// </summary>
        public string MessagingService
        {
            get
            {
                XmlNode node = m_xmlConfigDoc.SelectSingleNode("/Configuration/MessagingService");
                if (node == null)
                    return "Rv";
                return node.InnerText;
            }
        }

        /// <summary>
        /// An absent element gives an empty string. Unlike GetTestExchange, this returns the text
        /// untrimmed.
        /// </summary>
        public string TestExchange
        {
            get
            {
                XmlNode node = m_xmlConfigDoc.SelectSingleNode("/Configuration/TestExchange");
                if (node == null)
                    return "";
                return node.InnerText;
            }
        }

        /// <summary>
        /// Only the text TRUE, in any letter case, counts as true; an absent element or any other
        /// text is false. SetConfigConnectionDetails writes this value upper-cased.
        /// </summary>
        public bool DownloadEdit
        {
            get
            {
                XmlNode node = m_xmlConfigDoc.SelectSingleNode("/Configuration/DownloadEdit");
                if (node == null)
                    return false;
                if (node.InnerText.ToUpper().Equals("TRUE"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Same rule as DownloadEdit, for the SetOrderElaspedTime element, which
        /// SetConfigConnectionDetails also writes upper-cased.
        /// </summary>
        public bool SetOrderElaspedTime
        {
            get
            {
                XmlNode node = m_xmlConfigDoc.SelectSingleNode("/Configuration/SetOrderElaspedTime");
                if (node == null)
                    return false;
                if (node.InnerText.ToUpper().Equals("TRUE"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


        /// <summary>
        /// Copies the logout time with its Logout attribute, the lock time and the login topic from
        /// the settings root into the caller's variables. Each variable changes only when its
        /// element exists, so the caller's own values act as defaults. The parameters hide the
        /// public fields of the same names, so those fields stay unchanged.
        /// </summary>
        public void getHttpLockTimeLoginTopic(ref string HTTPLogoutTime, ref bool b_Logout, ref string LockTime, ref string LoginTopic)
        {
            try
            {                
                bool b_Logout1;
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/HTTPLogoutTimeInMin");
                if (xnode != null)
                {
                    // When the element has attributes but none named Logout, GetNamedItem returns
                    // null and the Value access throws. The catch then logs, and the logout time,
                    // lock time and login topic all keep the caller's values.
                    if (xnode.Attributes.Count > 0)
                    {
                        // TryParse sets b_Logout1 to false on text it cannot parse, and that false
                        // is copied to the caller.
                        bool.TryParse(xnode.Attributes.GetNamedItem("Logout").Value, out b_Logout1);
                        b_Logout = b_Logout1;
                    }
                    HTTPLogoutTime = xnode.InnerText;
                }
                xnode = m_xmlDoc.SelectSingleNode("/Settings/LockTimeInMin");
                if (xnode != null)
                {
                    LockTime = xnode.InnerText;
                }
                xnode = m_xmlDoc.SelectSingleNode("/Settings/LoginTopic");
                if (xnode != null)
                {
                    LoginTopic = xnode.InnerText;
                }               
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.getHttpLockTimeLoginTopic");
            }
        }

        /// <summary>
        /// Returns the Type attribute of the configuration's ConnectionType element, or an empty
        /// string when the element is absent. An element without Type throws inside the try; the
        /// catch logs and also returns an empty string.
        /// </summary>
        public string getConnection()
        {
            try
            {
                XmlNode xnode = m_xmlConfigDoc.SelectSingleNode("/Configuration/ConnectionType");
                if (xnode != null)
                {
                    return xnode.Attributes.GetNamedItem("Type").Value;
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.ConnectionProtocol");
                return "";
            }
        }

        /// <summary>
        /// Same lookup against the settings document. CreateStream uses the result as the active
        /// connection type of a rebuilt configuration.
        /// </summary>
        public string getConnectionFromSettings()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/ConnectionType");
                if (xnode != null)
                {
                    return xnode.Attributes.GetNamedItem("Type").Value;
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.ConnectionProtocol");
                return "";
            }
        }

        /// <summary>
        /// Rebuilds the caller's list from the Notifications children whose text parses as true.
        /// OnlineConfirm and RMSMessages are then added when no child of that name exists, so both
        /// count as on until the section stores them. Example: Alert True and OrderConfirm False
        /// yield Alert, OnlineConfirm, RMSMessages. Without a Notifications section the list stays
        /// empty.
        /// </summary>
        public void ReadPopUps(ref List<string> pops)
        {
            try
            {
                pops.Clear();
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/Notifications");
                if (xnode != null)
                {
                    bool b_Notify = false;
                    bool b_RmsMessage = false;
                    foreach (XmlNode node in xnode.ChildNodes)
                    {
                        // bool.Parse throws on text other than True or False. The catch then logs,
                        // and the list keeps only the names read before that child, without the
                        // two defaults.
                        if (bool.Parse(node.InnerText))
                        {
                            pops.Add(node.Name);
                        }
                        // Presence is tracked separately from the value, so an explicit False
                        // entry keeps the option off instead of being replaced by the default.
                        if (node.Name.Equals("OnlineConfirm"))
                        {
                            b_Notify = true;
                        }
                        if (node.Name.Equals("RMSMessages"))
                        {
                            b_RmsMessage = true;
                        }
                    }
                    if (!b_Notify)
                    {
                        pops.Add("OnlineConfirm");
                    }
                    if (!b_RmsMessage)
                    {
                        pops.Add("RMSMessages");
                    }
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.ReadPopUps");
            }
        }

        /// <summary>
        /// Each of the four topics is copied out only when its element exists under
        /// /Settings/OrderTopics, so the caller's strings act as defaults. SetOrderTopics writes
        /// the same four element names.
        /// </summary>
        public void ReadOrderTopics(ref string NewTopic, ref string ModifyTopic, ref string CancelTopic, ref string ReportTopic)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/OrderTopics/NewOrder");
                if (xnode != null)
                {
                    NewTopic = xnode.InnerText;
                }
                xnode = m_xmlDoc.SelectSingleNode("/Settings/OrderTopics/ModifyOrder");
                if (xnode != null)
                {
                    ModifyTopic = xnode.InnerText;
                }
                xnode = m_xmlDoc.SelectSingleNode("/Settings/OrderTopics/CancelOrder");
                if (xnode != null)
                {
                    CancelTopic = xnode.InnerText;
                }
                xnode = m_xmlDoc.SelectSingleNode("/Settings/OrderTopics/Reports");
                if (xnode != null)
                {
                    ReportTopic = xnode.InnerText;
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.OrderTopics");
            }
        }

        /// <summary>
        /// Clears the caller's list, caches the nested /Exchanges/Exchanges element in
        /// xExchangeNode for the other venue methods, and adds the VenueName of each venue whose
        /// Visible child is true. Visible is read by position as child 2, where XmlCreation puts
        /// it.
        /// </summary>
        public void ReadExchanges(ref List<string> exchangeList)
        {
            try
            {
                exchangeList.Clear();
                xExchangeNode = m_xmlDocExg.SelectSingleNode("/Exchanges/Exchanges");
             
                if (xExchangeNode != null)
                {
                    foreach (XmlNode node in xExchangeNode.ChildNodes)
                    {
                        // Text that is not True or False makes bool.Parse throw. The catch logs
                        // and the scan stops, leaving the list with the venues read so far.
                        if (bool.Parse(node.ChildNodes[2].InnerText))
                        {
                            exchangeList.Add(node.Attributes["VenueName"].Value);
                        }
                    }
                }

            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.ReadExchanges");
            }
        }

        /// <summary>
        /// Caches xExchangeNode as ReadExchanges does, but lists every venue name without looking
        /// at Visible.
        /// </summary>
        public void ReadAllExchanges(ref List<string> AllexchangeList)
        {
            try
            {
                AllexchangeList.Clear();
                xExchangeNode = m_xmlDocExg.SelectSingleNode("/Exchanges/Exchanges");


                if (xExchangeNode != null)
                {
                    foreach (XmlNode node in xExchangeNode.ChildNodes)
                    {
                        // A child without a VenueName attribute makes the indexer return null, and
                        // the Value access throws. The catch logs, and the list keeps the names
                        // added before that child.
                        AllexchangeList.Add(node.Attributes["VenueName"].Value);
                    }
                }

            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.ReadExchanges");
            }
        }

        /// <summary>
        /// Lists the element names under /Settings/SymbollistDownloadBlock whose text parses as
        /// true. SetSymbollistDownloadBlock writes every name it receives as True, so a round trip
        /// returns the same names in the same order.
        /// </summary>
        public void ReadSymbollistDownloadBlock(ref List<string> DownloadBlock)
        {
            try
            {
                DownloadBlock.Clear();
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/SymbollistDownloadBlock");
                if (xnode != null)
                {
                    foreach (XmlNode node in xnode.ChildNodes)
                    {
                        if (bool.Parse(node.InnerText))
                        {
                            DownloadBlock.Add(node.Name);
                        }
                    }
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.ReadSymbollistDownloadBlock");
            }
        }

        /// <summary>
        /// Fills each ExchangeHelper already in the dictionary from the Venue whose VenueName
        /// equals its key. Values are taken by child position as XmlCreation lays them out: 0 venue
        /// display text, 1 exchange type, 3 prefix, 4 segments, 5 exchange colour, 6 trade-to-trade
        /// colour. A key with no matching Venue leaves its helper unchanged. xExchangeNode must
        /// already be set, and with no try, a venue with fewer than seven children throws to the
        /// caller.
        /// </summary>
        public void ReadExchangeDetails(ref Dictionary<string, ExchangeHelper> eh)
        {
            ExchangeHelper exHelper;
            XmlNode xnodeExg;
            List<string> alstSegments;
            XmlNode xnodeSegments;
            foreach (string s in eh.Keys)
            {
                exHelper = eh[s];
                foreach (XmlNode node in xExchangeNode.ChildNodes)
                {
                    if (node.Attributes["VenueName"].Value.Equals(s))
                    {
                        xnodeExg = node;
                        // A new segment list is built for each matching venue, so helpers never
                        // share one list object.
                        alstSegments = new List<string>();
                        exHelper.SetGetExgName = s;
                        exHelper.SetGetExgPrefix = xnodeExg.ChildNodes[3].InnerText;
                        exHelper.SetGetExgType = xnodeExg.ChildNodes[1].InnerText;
                        exHelper.SetGetVenue = xnodeExg.ChildNodes[0].InnerText;
                        exHelper.SetExchangeColor = xnodeExg.ChildNodes[5].InnerText;
                        exHelper.SetTradetoTradeColor = xnodeExg.ChildNodes[6].InnerText;
                        xnodeSegments=xnodeExg.ChildNodes[4];
                        foreach (XmlNode n in xnodeSegments.ChildNodes)
                        {
                            alstSegments.Add(n.InnerText);
                        }
                        exHelper.SetGetSegments = alstSegments;                                               
                    }
                }
            }
        }

        /// <summary>
        /// Clears MdiTrading.BlockExchange and then adds each venue in the cached exchanges node
        /// whose name is among thirteen fixed names. MCXSXCM and MCXSXFO are not among them, so
        /// they are never added. The method needs xExchangeNode to be set, and it has no try.
        /// </summary>
        public void BlockExchange()
        {
            MdiTrading.BlockExchange.Clear();
            foreach (XmlNode node in xExchangeNode.ChildNodes)
            {
                if (node.Attributes["VenueName"].Value.Equals("NSE"))
                {
                    MdiTrading.BlockExchange.Add("NSE");
                }
                if (node.Attributes["VenueName"].Value.Equals("BSE"))
                {
                    MdiTrading.BlockExchange.Add("BSE");
                }
                if (node.Attributes["VenueName"].Value.Equals("NSEFO"))
                {
                    MdiTrading.BlockExchange.Add("NSEFO");
                }
                if (node.Attributes["VenueName"].Value.Equals("NSECD"))
                {
                    MdiTrading.BlockExchange.Add("NSECD");
                }
                if (node.Attributes["VenueName"].Value.Equals("NMCE"))
                {
                    MdiTrading.BlockExchange.Add("NMCE");
                }
                if (node.Attributes["VenueName"].Value.Equals("NCDEX"))
                {
                    MdiTrading.BlockExchange.Add("NCDEX");
                }
                if (node.Attributes["VenueName"].Value.Equals("BSEFO"))
                {
                    MdiTrading.BlockExchange.Add("BSEFO");
                }
                if (node.Attributes["VenueName"].Value.Equals("MCXSX"))
                {
                    MdiTrading.BlockExchange.Add("MCXSX");
                }
                if (node.Attributes["VenueName"].Value.Equals("MCX"))
                {
                    MdiTrading.BlockExchange.Add("MCX");
                }
                if (node.Attributes["VenueName"].Value.Equals("NSEMF"))
                {
                    MdiTrading.BlockExchange.Add("NSEMF");
                }
                if (node.Attributes["VenueName"].Value.Equals("DGCX"))
                {
                    MdiTrading.BlockExchange.Add("DGCX");
                }
                if (node.Attributes["VenueName"].Value.Equals("TADAWUL"))
                {
                    MdiTrading.BlockExchange.Add("TADAWUL");
                }
                if (node.Attributes["VenueName"].Value.Equals("MSM"))
                {
                    MdiTrading.BlockExchange.Add("MSM");
                }              
            }
        }

        /// <summary>
        /// Returns the /Settings/UserId text, or an empty string when the element is absent.
        /// SetUserID writes the same element and saves.
        /// </summary>
        public string GetUserID()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/UserId");
                if (xnode != null)
                {
                    return xnode.InnerText;
                }
                return "";
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.GetUserID");
                return "";
            }
        }

        /// <summary>
        /// The result starts false and becomes true only when the element text is True in any
        /// letter case, so an absent element and unparsable text both give false.
        /// </summary>
        public void GetOnLineActive(ref bool b_OnLineActive)
        {
            try
            {
                bool b_Active = false;
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/OnLineActive");
                if (xnode != null)
                {
                    bool.TryParse(xnode.InnerText, out b_Active);
                }
                b_OnLineActive = b_Active;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.GetOnLineActive");
            }
        }

        /// <summary>
        /// Same rule as GetOnLineActive, applied to the OrderStatusActive element that
        /// SetOrderStatusSetting writes.
        /// </summary>
        public void GetOrderStatusSetting(ref bool b_Settings)
        {
            try
            {
                bool showOrderStatus = false;
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/OrderStatusActive");
                if (xnode != null)
                {
                    bool.TryParse(xnode.InnerText, out showOrderStatus);
                }
                b_Settings = showOrderStatus;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.OrderStatusActive");
            }
        }

        /// <summary>
        /// Same rule as GetOnLineActive, applied to DefaultOrdStatusFocus. The catch only logs, so
        /// on an exception the caller's value is left unchanged.
        /// </summary>
        public void GetDefaultOrdStatusFocus(ref bool b_DefaultOrdStatusFocus)
        {
            try
            {
                bool focusOrderStatus = false;
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/DefaultOrdStatusFocus");
                if (xnode != null)
                {
                    bool.TryParse(xnode.InnerText, out focusOrderStatus);
                }
                b_DefaultOrdStatusFocus = focusOrderStatus;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.DefaultOrdStatusFocus");
            }
        }

      
        /// <summary>
        /// Turns ordThread on and reads the thread value only when OrdThreading has an Enable
        /// attribute equal to true in any letter case. With the element absent, ordThread becomes
        /// false. When the element is present but disabled, both ref values stay as the caller
        /// passed them. A value that is not a whole number becomes 0 through TryParse.
        /// </summary>
        public void GetOrdThreading(ref bool ordThread, ref int value)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/OrdThreading");
                if (xnode != null)
                {
                    if (xnode.Attributes.Count > 0)
                    {
                        // Attributes that exist without Enable make GetNamedItem return null and
                        // the Value access throw. The catch then sets ordThread to false.
                        if (xnode.Attributes.GetNamedItem("Enable").Value.ToLower().Equals("true"))
                        {
                            ordThread = true;
                            int.TryParse(xnode.InnerText.Trim(), out value);
                        }
                    }
                }
                else
                {
                    ordThread = false;
                }
            }
            catch
            {
                ordThread = false;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.OrderThreading");
            }
        }
        /// <summary>
        /// Creates or updates OrdThreading. bool.ToString gives True or False, so lower-casing
        /// yields exactly the true or false that GetOrdThreading compares. The value text is
        /// written only when enabling, so disabling keeps the last stored number. The change stays
        /// in memory until Save runs.
        /// </summary>
        public void setOrdThreading(bool ordThread, int value)
        {
            XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/OrdThreading");
            if (xnode == null)
            {
                XmlElement elem = m_xmlDoc.CreateElement("OrdThreading");
                elem.SetAttribute("Enable", ordThread.ToString().ToLower().Trim());
                if (ordThread.ToString().ToLower().Trim().Equals("true"))
                {
                    elem.InnerText = value.ToString().Trim();
                }
                m_xmlRoot.AppendChild(elem);
            }
            else
            {
                ((XmlElement)xnode).SetAttribute("Enable", ordThread.ToString().ToLower().Trim());
                if (ordThread.ToString().ToLower().Trim().Equals("true"))
                {
                    xnode.InnerText = value.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Stores the flag in lower case under BandwidthApp, in memory only. getBandWidthApp trims
        /// and lower-cases before comparing, so true and True both read back as true.
        /// </summary>
        public void setBandWidthApp(bool b_Bandwidth)
        {
            XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/BandwidthApp");
            if (xnode == null)
            {
                XmlElement elem = m_xmlDoc.CreateElement("BandwidthApp");
                elem.InnerText = b_Bandwidth.ToString().ToLower().Trim();
                m_xmlRoot.AppendChild(elem);
            }
            else
            {
                xnode.InnerText = b_Bandwidth.ToString().ToLower().Trim();
            }
        }

        /// <summary>
        /// An absent element, and any text other than true in some letter case and spacing, give
        /// false. An exception also sets false, so the caller never keeps a stale value.
        /// </summary>
        public void getBandWidthApp(ref bool b_Band)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/BandwidthApp");
                if (xnode != null)
                {
                    if (xnode.InnerText.Trim().ToLower().Equals("true"))
                    {
                        b_Band = true;
                    }
                    else
                    {
                        b_Band = false;
                    }
                }
                else
                {
                    b_Band = false;
                }
            }
            catch
            {
                b_Band = false;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.BandwidthApp");
            }
        }

        /// <summary>
        /// Removes every child and attribute of the settings and configuration roots in memory. The
        /// root elements stay in place, so the cached root fields remain valid for the writers that
        /// append to them. The exchanges document is not touched, and nothing is saved here.
        /// </summary>
        public void ResetDoc()
        {
            m_xmlRoot.RemoveAll();
            m_ConfigxmlRoot.RemoveAll();
        }

        /// <summary>
        /// Writes the three documents in turn. An exception from one write skips the later ones and
        /// goes to the caller; the single-value setters catch it and only log it.
        /// </summary>
        public void Save()
        {
            m_xmlDoc.Save(m_FileName);
            m_xmlDocExg.Save(m_Exchanges);
            m_xmlConfigDoc.Save(m_ConfigFileName);
        }

        /// <summary>
        /// Appends a new ConnectionType element carrying the active type name to the settings root,
        /// then fills it with one Connection per dictionary entry. An existing ConnectionType
        /// section is not replaced; ResetDoc is the step that empties the root before a full
        /// rebuild. Nothing is saved here.
        /// </summary>
        public void SetConnectionDetails(string strActiveconn, Dictionary<string, ServerType> m_ConnectionType)
        {
            XmlElement xmlConnectionType = m_xmlDoc.CreateElement("ConnectionType");
            xmlConnectionType.SetAttribute("Type", strActiveconn);
            m_xmlRoot.AppendChild(xmlConnectionType);
            SetServerDetails(xmlConnectionType, m_ConnectionType);
        }

        /// <summary>
        /// Writes each ServerType as a Connection element whose nesting matches the paths
        /// GetConnectionDetailsFromSettings reads back: protocol and flags first, then a Server
        /// block of addresses and ports, a Proxy block, and the transaction, web service and
        /// download addresses. Booleans are written as True or False and ports as decimal integers,
        /// which the readers parse back unchanged. A failure partway leaves the connections already
        /// written in the tree and is only logged.
        /// </summary>
        public void SetServerDetails(XmlElement Activeconn, Dictionary<string, ServerType> m_ConnectionType)
        {
            try
            {
                foreach (string strConnectionTypeName in m_ConnectionType.Keys)
                {
                    ServerType activeSvrType = m_ConnectionType[strConnectionTypeName];
                    XmlElement typeElem = m_xmlDoc.CreateElement("Connection");
                    typeElem.SetAttribute("Name", strConnectionTypeName);
                    Activeconn.AppendChild(typeElem);
                    XmlElement valueElem = m_xmlDoc.CreateElement("ConnectionProtocol");
                    valueElem.InnerText = activeSvrType.m_connprotocol;
                    typeElem.AppendChild(valueElem);

                    valueElem = m_xmlDoc.CreateElement("ProxyEnabled");
                    valueElem.InnerText = activeSvrType.m_bProxy.ToString();
                    typeElem.AppendChild(valueElem);
                    valueElem = m_xmlDoc.CreateElement("TcpEnabled");
                    valueElem.InnerText = activeSvrType.m_EnableTcp.ToString();
                    typeElem.AppendChild(valueElem);

                    // Server and Proxy each hold an element named ip, and the readers tell them
                    // apart only through the Server/ip and Proxy/ip paths. These two containers
                    // therefore must not be flattened into their parent.
                    XmlElement serveElem = m_xmlDoc.CreateElement("Server");
                    typeElem.AppendChild(serveElem);
                    valueElem = m_xmlDoc.CreateElement("ip");
                    valueElem.InnerText = activeSvrType.m_serverip;
                    serveElem.AppendChild(valueElem);

                    valueElem = m_xmlDoc.CreateElement("primaryMDSipCheck");
                    valueElem.InnerText = activeSvrType.m_primaryMDSIpCheck.ToString();
                    serveElem.AppendChild(valueElem);

                    valueElem = m_xmlDoc.CreateElement("secondaryMDSip");
                    valueElem.InnerText = activeSvrType.m_secondaryserverip;
                    serveElem.AppendChild(valueElem);

                    valueElem = m_xmlDoc.CreateElement("secondaryMDSipCheck");
                    valueElem.InnerText = activeSvrType.m_secondaryMDSIpcheck.ToString();
                    serveElem.AppendChild(valueElem);

                    valueElem = m_xmlDoc.CreateElement("TCPPort");
                    valueElem.InnerText = activeSvrType.m_TCPport.ToString();
                    serveElem.AppendChild(valueElem);

                    valueElem = m_xmlDoc.CreateElement("secondaryTCPPort");
                    valueElem.InnerText = activeSvrType.m_secondaryserverport.ToString();
                    serveElem.AppendChild(valueElem);

                    valueElem = m_xmlDoc.CreateElement("RemotePort");
                    valueElem.InnerText = activeSvrType.m_RemotePort.ToString();
                    serveElem.AppendChild(valueElem);

                    valueElem = m_xmlDoc.CreateElement("UDPPort");
                    valueElem.InnerText = activeSvrType.m_UDPport.ToString();
                    serveElem.AppendChild(valueElem);

                    valueElem = m_xmlDoc.CreateElement("secondaryUDPPort");
                    valueElem.InnerText = activeSvrType.m_secondaryudpport.ToString();
                    serveElem.AppendChild(valueElem);

                    valueElem = m_xmlDoc.CreateElement("HTTPPort");
                    valueElem.InnerText = activeSvrType.m_HTTPport.ToString();
                    serveElem.AppendChild(valueElem);

                    XmlElement proxyElem = m_xmlDoc.CreateElement("Proxy");
                    typeElem.AppendChild(proxyElem);
                    valueElem = m_xmlDoc.CreateElement("ip");
                    valueElem.InnerText = activeSvrType.m_proxyip;
                    proxyElem.AppendChild(valueElem);
                    valueElem = m_xmlDoc.CreateElement("port");
                    valueElem.InnerText = activeSvrType.m_proxyport.ToString();
                    proxyElem.AppendChild(valueElem);

                    valueElem = m_xmlDoc.CreateElement("TransactionIP");
                    valueElem.InnerText = activeSvrType.m_transip;
                    typeElem.AppendChild(valueElem);

                    valueElem = m_xmlDoc.CreateElement("SecondaryTransactionIP");
                    valueElem.InnerText = activeSvrType.m_SecondaryTransIP;
                    typeElem.AppendChild(valueElem);

                    valueElem = m_xmlDoc.CreateElement("WebService");
                    valueElem.InnerText = activeSvrType.m_webservice;
                    typeElem.AppendChild(valueElem);
                    valueElem = m_xmlDoc.CreateElement("DownloadCenter");
                    valueElem.InnerText = activeSvrType.m_downloadcenter;
                    typeElem.AppendChild(valueElem);
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetConnectionDetails. Error in writing ");
            }
        }

        /// <summary>
        /// Appends to the configuration root a ConnectionType section built by
        /// SetConfigServerDetails, followed by one element per feature switch. DownloadEdit and
        /// SetOrderElaspedTime are written upper-cased, while the other booleans keep the True or
        /// False form. Every reader of these boolean elements compares without regard to letter
        /// case, so both forms read back the same. Nothing is saved, and existing elements with the
        /// same names are not removed.
        /// </summary>
        public void SetConfigConnectionDetails(string strActiveconn, string strMessingService, Dictionary<string, ServerType> m_ConnectionType, bool allowEdit, string testExg, bool downloadEdit, bool m_SetOrderElaspedTime, bool m_AllowMultipleExe, bool m_SaveLTPMarketData, bool m_ManualSquareOff, bool m_PortfolioExpiry)
        {
            XmlElement xmlConnectionType = m_xmlConfigDoc.CreateElement("ConnectionType");
            xmlConnectionType.SetAttribute("Type", strActiveconn);
            m_ConfigxmlRoot.AppendChild(xmlConnectionType);
            SetConfigServerDetails(xmlConnectionType, m_ConnectionType);

            XmlElement xmlAllowEditing = m_xmlConfigDoc.CreateElement("AllowEditing");
            xmlAllowEditing.InnerText = allowEdit.ToString();
            m_ConfigxmlRoot.AppendChild(xmlAllowEditing);

            XmlElement xmlMessagingService = m_xmlConfigDoc.CreateElement("MessagingService");
            xmlMessagingService.InnerText = strMessingService;
            m_ConfigxmlRoot.AppendChild(xmlMessagingService);

            XmlElement xmlTestExchange = m_xmlConfigDoc.CreateElement("TestExchange");
            xmlTestExchange.InnerText = testExg;
            m_ConfigxmlRoot.AppendChild(xmlTestExchange);

            XmlElement xmlDownloadEdit = m_xmlConfigDoc.CreateElement("DownloadEdit");
            xmlDownloadEdit.InnerText = downloadEdit.ToString().ToUpper();
            m_ConfigxmlRoot.AppendChild(xmlDownloadEdit);

            XmlElement xmlSetOrderElaspedTime = m_xmlConfigDoc.CreateElement("SetOrderElaspedTime");
            xmlSetOrderElaspedTime.InnerText = m_SetOrderElaspedTime.ToString().ToUpper();
            m_ConfigxmlRoot.AppendChild(xmlSetOrderElaspedTime);

            XmlElement xmlSign = m_xmlConfigDoc.CreateElement("AllowMultipleExe");
            xmlSign.InnerText = m_AllowMultipleExe.ToString();
            m_ConfigxmlRoot.AppendChild(xmlSign);

            XmlElement xmlLtp = m_xmlConfigDoc.CreateElement("SaveLTPMarketData");
            xmlLtp.InnerText = m_SaveLTPMarketData.ToString();
            m_ConfigxmlRoot.AppendChild(xmlLtp);

            XmlElement xmlManualSquareOff = m_xmlConfigDoc.CreateElement("ManualSquareOff");
            xmlManualSquareOff.InnerText = m_ManualSquareOff.ToString();
            m_ConfigxmlRoot.AppendChild(xmlManualSquareOff);

            XmlElement xmlPortfolioExpiry = m_xmlConfigDoc.CreateElement("PortfolioExpiry");
            xmlPortfolioExpiry.InnerText = m_PortfolioExpiry.ToString();
            m_ConfigxmlRoot.AppendChild(xmlPortfolioExpiry);
        }

        /// <summary>
        /// Configuration-document counterpart of SetServerDetails. It produces the same Connection
        /// layout so that GetConnectionDetails can read it back. It creates its elements through
        /// m_xmlConfigDoc, because a node created by one XmlDocument cannot be appended into
        /// another.
        /// </summary>
        public void SetConfigServerDetails(XmlElement Activeconn, Dictionary<string, ServerType> m_ConnectionType)
        {
            try
            {
                foreach (string strConnectionTypeName in m_ConnectionType.Keys)
                {
                    ServerType activeSvrType = m_ConnectionType[strConnectionTypeName];
                    XmlElement typeElem = m_xmlConfigDoc.CreateElement("Connection");
                    typeElem.SetAttribute("Name", strConnectionTypeName);
                    Activeconn.AppendChild(typeElem);
                    XmlElement valueElem = m_xmlConfigDoc.CreateElement("ConnectionProtocol");
                    valueElem.InnerText = activeSvrType.m_connprotocol;
                    typeElem.AppendChild(valueElem);

                    valueElem = m_xmlConfigDoc.CreateElement("ProxyEnabled");
                    valueElem.InnerText = activeSvrType.m_bProxy.ToString();
                    typeElem.AppendChild(valueElem);

                    valueElem = m_xmlConfigDoc.CreateElement("TcpEnabled");
                    valueElem.InnerText = activeSvrType.m_EnableTcp.ToString();
                    typeElem.AppendChild(valueElem);

                    XmlElement serveElem = m_xmlConfigDoc.CreateElement("Server");
                    typeElem.AppendChild(serveElem);
                    valueElem = m_xmlConfigDoc.CreateElement("ip");
                    valueElem.InnerText = activeSvrType.m_serverip;
                    serveElem.AppendChild(valueElem);

                    valueElem = m_xmlConfigDoc.CreateElement("primaryMDSipCheck");
                    valueElem.InnerText = activeSvrType.m_primaryMDSIpCheck.ToString();
                    serveElem.AppendChild(valueElem);

                    valueElem = m_xmlConfigDoc.CreateElement("secondaryMDSip");
                    valueElem.InnerText = activeSvrType.m_secondaryserverip;
                    serveElem.AppendChild(valueElem);

                    valueElem = m_xmlConfigDoc.CreateElement("secondaryMDSipCheck");
                    valueElem.InnerText = activeSvrType.m_secondaryMDSIpcheck.ToString();
                    serveElem.AppendChild(valueElem);

                    valueElem = m_xmlConfigDoc.CreateElement("TCPPort");
                    valueElem.InnerText = activeSvrType.m_TCPport.ToString();
                    serveElem.AppendChild(valueElem);

                    valueElem = m_xmlConfigDoc.CreateElement("secondaryTCPPort");
                    valueElem.InnerText = activeSvrType.m_secondaryserverport.ToString();
                    serveElem.AppendChild(valueElem);

                    valueElem = m_xmlConfigDoc.CreateElement("RemotePort");
                    valueElem.InnerText = activeSvrType.m_RemotePort.ToString();
                    serveElem.AppendChild(valueElem);

                    valueElem = m_xmlConfigDoc.CreateElement("UDPPort");
                    valueElem.InnerText = activeSvrType.m_UDPport.ToString();
                    serveElem.AppendChild(valueElem);

                    valueElem = m_xmlConfigDoc.CreateElement("secondaryUDPPort");
                    valueElem.InnerText = activeSvrType.m_secondaryudpport.ToString();
                    serveElem.AppendChild(valueElem);

                    valueElem = m_xmlConfigDoc.CreateElement("HTTPPort");
                    valueElem.InnerText = activeSvrType.m_HTTPport.ToString();
                    serveElem.AppendChild(valueElem);

                    XmlElement proxyElem = m_xmlConfigDoc.CreateElement("Proxy");
                    typeElem.AppendChild(proxyElem);
                    valueElem = m_xmlConfigDoc.CreateElement("ip");
                    valueElem.InnerText = activeSvrType.m_proxyip;
                    proxyElem.AppendChild(valueElem);
                    valueElem = m_xmlConfigDoc.CreateElement("port");
                    valueElem.InnerText = activeSvrType.m_proxyport.ToString();
                    proxyElem.AppendChild(valueElem);

                    valueElem = m_xmlConfigDoc.CreateElement("TransactionIP");
                    valueElem.InnerText = activeSvrType.m_transip;
                    typeElem.AppendChild(valueElem);

                    valueElem = m_xmlConfigDoc.CreateElement("SecondaryTransactionIP");
                    valueElem.InnerText = activeSvrType.m_SecondaryTransIP;
                    typeElem.AppendChild(valueElem);

                    valueElem = m_xmlConfigDoc.CreateElement("WebService");
                    valueElem.InnerText = activeSvrType.m_webservice;
                    typeElem.AppendChild(valueElem);
                    valueElem = m_xmlConfigDoc.CreateElement("DownloadCenter");
                    valueElem.InnerText = activeSvrType.m_downloadcenter;
                    typeElem.AppendChild(valueElem);
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetConnectionDetails. Error in writing ");
            }
        }

        /// <summary>
        /// Writes a new Notifications section with one element for each name in a fixed set. Each
        /// element holds True when the name is in the caller's list and False otherwise. The
        /// section is appended to the settings root without saving, and an existing Notifications
        /// section is left in place. Names in the list that are outside the fixed set are dropped;
        /// ReadPopUps returns the names stored as True.
        /// </summary>
        public void SetPopUps(List<string> pops)
        {
            try
            {
                XmlElement xnode = m_xmlDoc.CreateElement("Notifications");
                XmlElement elem = m_xmlDoc.CreateElement("Alert");
                elem.InnerText = pops.Contains("Alert").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("MktPointer");
                elem.InnerText = pops.Contains("MktPointer").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("OrderConfirm");
                elem.InnerText = pops.Contains("OrderConfirm").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("CancelConfirm");
                elem.InnerText = pops.Contains("CancelConfirm").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("LMTtoMKT");
                elem.InnerText = pops.Contains("LMTtoMKT").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("FocusLot");
                elem.InnerText = pops.Contains("FocusLot").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("FocusonLot");
                elem.InnerText = pops.Contains("FocusonLot").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("FocusonQty");
                elem.InnerText = pops.Contains("FocusonQty").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("FocusQty");
                elem.InnerText = pops.Contains("FocusQty").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("IntradayPositionAll");
                elem.InnerText = pops.Contains("IntradayPositionAll").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("TradeSummaryAll");
                elem.InnerText = pops.Contains("TradeSummaryAll").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("ClientCode");
                elem.InnerText = pops.Contains("ClientCode").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("Symbol");
                elem.InnerText = pops.Contains("Symbol").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("Quantity");
                elem.InnerText = pops.Contains("Quantity").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("Price");
                elem.InnerText = pops.Contains("Price").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("OrderBookAll");
                elem.InnerText = pops.Contains("OrderBookAll").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("OrderExec");
                elem.InnerText = pops.Contains("OrderExec").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("MktOpen");
                elem.InnerText = pops.Contains("MktOpen").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("MktPointerCash");
                elem.InnerText = pops.Contains("MktPointerCash").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("MktPointerComodity");
                elem.InnerText = pops.Contains("MktPointerComodity").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("MsgCMAnnouncements");
                elem.InnerText = pops.Contains("MsgCMAnnouncements").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("MsgFOAnnouncements");
                elem.InnerText = pops.Contains("MsgFOAnnouncements").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("MsgCMPointer");
                elem.InnerText = pops.Contains("MsgCMPointer").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("MsgFOPointer");
                elem.InnerText = pops.Contains("MsgFOPointer").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("MsgOrder");
                elem.InnerText = pops.Contains("MsgOrder").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("MsgTrdtoTrd");
                elem.InnerText = pops.Contains("MsgTrdtoTrd").ToString();
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("MsgOTR");
                elem.InnerText = pops.Contains("MsgOTR").ToString();
                xnode.AppendChild(elem);

              
                // The database and IP entries follow the same True or False scheme, and ReadPopUps
                // reports them by element name like every other entry.
                elem = m_xmlDoc.CreateElement("HODB");
                elem.InnerText = pops.Contains("HODB").ToString();
                xnode.AppendChild(elem);

                elem = m_xmlDoc.CreateElement("LocalDB");
                elem.InnerText = pops.Contains("LocalDB").ToString();
                xnode.AppendChild(elem);

                elem = m_xmlDoc.CreateElement("PrimaryIP");
                elem.InnerText = pops.Contains("PrimaryIP").ToString();
                xnode.AppendChild(elem);

                elem = m_xmlDoc.CreateElement("SecondaryIP");
                elem.InnerText = pops.Contains("SecondaryIP").ToString();
                xnode.AppendChild(elem);

                elem = m_xmlDoc.CreateElement("ip");
                elem.InnerText = pops.Contains("ip").ToString();
                xnode.AppendChild(elem);

                elem = m_xmlDoc.CreateElement("SecondaryMDSIP");
                elem.InnerText = pops.Contains("SecondaryMDSIP").ToString();
                xnode.AppendChild(elem);

                elem = m_xmlDoc.CreateElement("SquareOff");
                elem.InnerText = pops.Contains("SquareOff").ToString();
                xnode.AppendChild(elem);

                elem = m_xmlDoc.CreateElement("CallMargin");
                elem.InnerText = pops.Contains("CallMargin").ToString();
                xnode.AppendChild(elem);

                elem = m_xmlDoc.CreateElement("FocusProductType");
                elem.InnerText = pops.Contains("FocusProductType").ToString();
                xnode.AppendChild(elem);

                // OnlineConfirm and RMSMessages are always written here, so once this section is
                // saved, ReadPopUps no longer adds them by default, and a False stored here stays
                // off.
                elem = m_xmlDoc.CreateElement("OnlineConfirm");
                elem.InnerText = pops.Contains("OnlineConfirm").ToString();
                xnode.AppendChild(elem) ;

                elem = m_xmlDoc.CreateElement("RMSMessages");
                elem.InnerText = pops.Contains("RMSMessages").ToString();
                xnode.AppendChild(elem);

              
                elem = m_xmlDoc.CreateElement("SelectClientCode");
                elem.InnerText = pops.Contains("SelectClientCode").ToString();
                xnode.AppendChild(elem);

                m_xmlRoot.AppendChild(xnode);
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetPopUps. Error in writing ");
            }
        }

        /// <summary>
        /// Each string becomes an element name, so a value that is not a valid XML name makes
        /// CreateElement throw. The partly built section is then never attached and the error is
        /// only logged. The text is always True, because every name comes from the list being
        /// searched. The section is appended without saving.
        /// </summary>
        public void SetSymbollistDownloadBlock(ref List<string> DownloadBlock)
        {
            try
            {
                XmlElement xnode = m_xmlDoc.CreateElement("SymbollistDownloadBlock");
                XmlElement elem;
                foreach (string strName in DownloadBlock)
                {
                    elem = m_xmlDoc.CreateElement(strName);   
                    elem.InnerText = DownloadBlock.Contains(strName).ToString();
                    xnode.AppendChild(elem);
                }
                m_xmlRoot.AppendChild(xnode);
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetPopUps. Error in writing ");
            }
        }

        /// <summary>
        /// Builds a fresh OrderTopics section holding the four element names that ReadOrderTopics
        /// reads, and appends it without saving. RemoveOrderTopicNode deletes the first such
        /// section.
        /// </summary>
        public void SetOrderTopics(string NewOrdTopic, string ModifyOrdTopic, string CancelOrdTopic, string ReportTopic)
        {
            try
            {
                XmlElement xnode = m_xmlDoc.CreateElement("OrderTopics");
                XmlElement elem = m_xmlDoc.CreateElement("NewOrder");
                elem.InnerText = NewOrdTopic;
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("ModifyOrder");
                elem.InnerText = ModifyOrdTopic;
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("CancelOrder");
                elem.InnerText = CancelOrdTopic;
                xnode.AppendChild(elem);
                elem = m_xmlDoc.CreateElement("Reports");
                elem.InnerText = ReportTopic;
                xnode.AppendChild(elem);

                m_xmlRoot.AppendChild(xnode);
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetPopUps. Error in writing ");
            }
        }

        /// <summary>
        /// Appends three new elements to the settings root without saving: the logout time with a
        /// True or False Logout attribute, the lock time and the login topic. The ref parameters
        /// are only read. getHttpLockTimeLoginTopic reads the first element of each name.
        /// </summary>
        public void SetHttpLockTimeLoginTopic(ref string HTTPLogoutTime, ref bool b_Logout, ref string LockTime, ref string LoginTopic)
        {           
            XmlElement elem;
            elem = m_xmlDoc.CreateElement("HTTPLogoutTimeInMin");
            elem.SetAttribute("Logout", b_Logout.ToString());
            elem.InnerText = HTTPLogoutTime;
            m_xmlRoot.AppendChild(elem);
            elem = m_xmlDoc.CreateElement("LockTimeInMin");
            elem.InnerText = LockTime;
            m_xmlRoot.AppendChild(elem);
            elem = m_xmlDoc.CreateElement("LoginTopic");
            elem.InnerText = LoginTopic;
            m_xmlRoot.AppendChild(elem);
        }
        

        /// <summary>
        /// Sets visibility by rewriting child 2 of each venue. Every venue is first set to false,
        /// then each name in the list is set to true. Names are matched against VenueName. An
        /// exception, such as a venue with fewer than three children, is logged and ends the loop,
        /// leaving the values written so far. Nothing is saved.
        /// </summary>
        public void SetExchanges(List<string> a_exchList)
        {
            XmlNode xnode = null;
            try
            {                
                foreach (XmlNode node in xExchangeNode.ChildNodes)
                {
                    node.ChildNodes[2].InnerText = "false";
                }
                foreach (string s in a_exchList)
                {
                    foreach (XmlNode node in xExchangeNode.ChildNodes)
                    {
                        if (node.Attributes["VenueName"].Value.Equals(s))
                        {
                            xnode = node;
                            break;
                        }
                    }
                    xnode.ChildNodes[2].InnerText = "true";                    
                }
                // xExchangeNode is already a child of this root, so AppendChild moves it to the
                // end of the root rather than adding a copy. With a single child the tree does not
                // change.
                m_ExgxmlRoot.AppendChild(xExchangeNode);
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetExchanges. Error in writing ");
            }
        }

        /// <summary>
        /// Copies the two colours for each named venue from MdiTrading.AllExchanges into children 5
        /// and 6 of that venue. A name missing from MdiTrading.AllExchanges throws
        /// KeyNotFoundException, which the catch logs, and the remaining names are skipped. Nothing
        /// is saved.
        /// </summary>
        public void SetExchangesForeColor(List<string> a_AllexchList)
        {
            XmlNode xnode = null;
            ExchangeHelper eh;
            try
            {
                foreach (string ss in a_AllexchList)
                {
                    foreach (XmlNode node in xExchangeNode.ChildNodes)
                    {
                        if (node.Attributes["VenueName"].Value.Equals(ss))
                        {
                            xnode = node;
                            break;
                        }
                    }
                    eh = MdiTrading.AllExchanges[ss];                    
                    xnode.ChildNodes[5].InnerText = eh.SetExchangeColor;
                    xnode.ChildNodes[6].InnerText = eh.SetTradetoTradeColor;
                }
                m_ExgxmlRoot.AppendChild(xExchangeNode);
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetExchangesForeColor. Error in writing ");
            }


        }

        /// <summary>
        /// Writes each dictionary entry as an element named after its key, with the colour number
        /// as text, inside a new MessageAreaColor section appended to the settings root. Keys must
        /// be valid XML element names, or CreateElement throws and the new section is discarded
        /// after logging. Nothing is saved here.
        /// </summary>
        public void SetMsgAreaColor(Dictionary<string, long> msgAreaColor)
        {
            try
            {
                XmlNode node = m_xmlDoc.SelectSingleNode("/Settings/MessageAreaColor");
                if (node != null)
                {
                    node.RemoveAll();
                }
                node = m_xmlDoc.CreateElement("MessageAreaColor");
                XmlElement elem;
                foreach (KeyValuePair<string, long> keyValue in msgAreaColor)
                {
                    elem = m_xmlDoc.CreateElement(keyValue.Key.ToString());
                    elem.InnerText = keyValue.Value.ToString();
                    node.AppendChild(elem);
                }
                m_xmlRoot.AppendChild(node);
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetMsgAreaColor.Error in writing ");
            }
        }

        /// <summary>
        /// Clears the caller's dictionary and adds each child of /Settings/MessageAreaColor by
        /// element name, parsing its text as a long. When nothing was added, six Color.ToArgb
        /// defaults are filled in: blue for buy orders and executions, red for sell orders, sell
        /// executions and rejections, black for cancels. Non-numeric text throws from long.Parse,
        /// and a repeated element name throws from Add; in both cases the catch logs and skips the
        /// defaults.
        /// </summary>
        public void ReadMsgAreaColor(ref Dictionary<string, long> m_MsgColorDictionary)
        {
            try
            {

                m_MsgColorDictionary.Clear();
                XmlNode node = m_xmlDoc.SelectSingleNode("/Settings/MessageAreaColor");
                if (node != null)
                {
                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        // A stored 0 is treated as no colour and skipped, so ARGB value 0, fully
                        // transparent black, can never be kept.
                        if (long.Parse(childNode.InnerText) != 0)
                        {
                            m_MsgColorDictionary.Add(childNode.Name, long.Parse(childNode.InnerText));
                        }
                    }
                }
                //if values are not present in configuration file. initialize with default
                if (m_MsgColorDictionary.Count == 0)
                {
                    //blue
                    if (!m_MsgColorDictionary.ContainsKey("BuyOrderColor"))
                        m_MsgColorDictionary.Add("BuyOrderColor", Color.Blue.ToArgb());
                    //blue
                    if (!m_MsgColorDictionary.ContainsKey("BuyExecutionColor"))
                        m_MsgColorDictionary.Add("BuyExecutionColor", Color.Blue.ToArgb());
                    //red
                    if (!m_MsgColorDictionary.ContainsKey("SellOrderColor"))
                        m_MsgColorDictionary.Add("SellOrderColor", Color.Red.ToArgb());
                    //red
                    if (!m_MsgColorDictionary.ContainsKey("SellExecutionColor"))
                        m_MsgColorDictionary.Add("SellExecutionColor", Color.Red.ToArgb());
                    //red
                    if (!m_MsgColorDictionary.ContainsKey("RejectionOrderColor"))
                        m_MsgColorDictionary.Add("RejectionOrderColor", Color.Red.ToArgb());
                    //black
                    if (!m_MsgColorDictionary.ContainsKey("CancelOrderColor"))
                        m_MsgColorDictionary.Add("CancelOrderColor", Color.Black.ToArgb());
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.ReadMsgColor.Error in writing");
            }
        }

        /// <summary>
        /// Same layout as SetMsgAreaColor, under a MarketUpDownColor section. Nothing is saved, and
        /// GetMarketUpDownColor reads the section back.
        /// </summary>
        public void SetMarketUpDownColor(Dictionary<string, long> MarketupdownColorDic)
        {
            try
            {
                XmlNode node = m_xmlDoc.SelectSingleNode("/Settings/MarketUpDownColor");
                if (node != null)
                {
                    node.RemoveAll();
                }
                node = m_xmlDoc.CreateElement("MarketUpDownColor");
                XmlElement elem;
                foreach (KeyValuePair<string, long> keyValue in MarketupdownColorDic)
                {
                    elem = m_xmlDoc.CreateElement(keyValue.Key.ToString());
                    elem.InnerText = keyValue.Value.ToString();
                    node.AppendChild(elem);
                }
                m_xmlRoot.AppendChild(node);
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetMarketUpDownColor.Error in writing ");
            }
        }
        /// <summary>
        /// Zero values are skipped, as in ReadMsgAreaColor, but no defaults are supplied, so a
        /// missing section leaves the dictionary empty.
        /// </summary>
        public void GetMarketUpDownColor(ref Dictionary<string, long> m_MarketupdownColorDic)
        {
            try
            {
                m_MarketupdownColorDic.Clear();
                XmlNode node = m_xmlDoc.SelectSingleNode("/Settings/MarketUpDownColor");
                if (node != null)
                {
                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        if (long.Parse(childNode.InnerText) != 0)
                        {
                            m_MarketupdownColorDic.Add(childNode.Name, long.Parse(childNode.InnerText));
                        }                        
                    }
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.GetMarketUpDownColor.Error in writing");
            }
        }
        /// <summary>
        /// Same layout as SetMsgAreaColor, under an OrderWindowColor section; keys must be valid
        /// XML names.
        /// </summary>
        public void SetOrderWindowColor(Dictionary<string, long> m_OrderWindowColor)
        {
            try
            {
                XmlNode node = m_xmlDoc.SelectSingleNode("/Settings/OrderWindowColor");
                if (node != null)
                {
                    node.RemoveAll();
                }
                node = m_xmlDoc.CreateElement("OrderWindowColor");
                XmlElement elem;
                foreach (KeyValuePair<string, long> keyValue in m_OrderWindowColor)
                {
                    elem = m_xmlDoc.CreateElement(keyValue.Key.ToString());
                    elem.InnerText = keyValue.Value.ToString();
                    node.AppendChild(elem);
                }
                m_xmlRoot.AppendChild(node);
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetOrderWindowColor.Error in writing ");
            }
        }
        /// <summary>
        /// Reads OrderWindowColor by element name and skips zeros. Non-numeric text or a repeated
        /// name stops the read with the entries added so far.
        /// </summary>
        public void GetOrderWindowColor(ref Dictionary<string, long> m_OrderWindowColor)
        {
            try
            {
                m_OrderWindowColor.Clear();
                XmlNode node = m_xmlDoc.SelectSingleNode("/Settings/OrderWindowColor");
                if (node != null)
                {
                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        if (long.Parse(childNode.InnerText) != 0)
                        {
                            m_OrderWindowColor.Add(childNode.Name, long.Parse(childNode.InnerText));
                        }                        
                    }
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.GetOrderWindowColor.Error in writing");
            }
        }
        /// <summary>
        /// Same layout as SetMsgAreaColor, under an OrderStatusColor section, with no save.
        /// </summary>
        public void SetOrderStatusColor(Dictionary<string, long> m_OrderStatusColor)
        {
            try
            {
                XmlNode node = m_xmlDoc.SelectSingleNode("/Settings/OrderStatusColor");
                if (node != null)
                {
                    node.RemoveAll();
                }
                node = m_xmlDoc.CreateElement("OrderStatusColor");
                XmlElement elem;
                foreach (KeyValuePair<string, long> keyValue in m_OrderStatusColor)
                {
                    elem = m_xmlDoc.CreateElement(keyValue.Key.ToString());
                    elem.InnerText = keyValue.Value.ToString();
                    node.AppendChild(elem);
                }
                m_xmlRoot.AppendChild(node);
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetOrderStatusColor.Error in writing ");
            }
        }
        /// <summary>
        /// Reads OrderStatusColor by element name and skips zeros, with no defaults when the
        /// section is missing or empty.
        /// </summary>
        public void GetOrderStatusColor(ref Dictionary<string, long> m_OrderStatusColor)
        {
            try
            {
                m_OrderStatusColor.Clear();
                XmlNode node = m_xmlDoc.SelectSingleNode("/Settings/OrderStatusColor");
                if (node != null)
                {
                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        if (long.Parse(childNode.InnerText) != 0)
                        {
                            m_OrderStatusColor.Add(childNode.Name, long.Parse(childNode.InnerText));
                        }
                    }
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.GetOrderStatusColor.Error in writing");
            }
        }
        /// <summary>
        /// Create-or-update pattern shared by most setters that follow. An absent element is
        /// appended to the settings root, an existing one has its text replaced, and Save then
        /// rewrites all three files. Any error, including a failed save, is only logged.
        /// </summary>
        public void SetDealerLocation(string DealerLocation)
        {
            try
            {
                XmlNode node = m_xmlDoc.SelectSingleNode("/Settings/DealerLocation");
                if (node == null)
                {
                    XmlElement elem;
                    elem = m_xmlDoc.CreateElement("DealerLocation");
                    elem.InnerText = DealerLocation;
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    node.InnerText = DealerLocation;
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetDealerLocation. Error in writing ");
            }
        }

        /// <summary>
        /// Returns the text exactly as stored, without trimming, or an empty string when the
        /// element is absent.
        /// </summary>
        public string GetDealerLocation()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/DealerLocation");
                if (xnode != null)
                {
                    return xnode.InnerText;
                }
                return "";
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.DealerLocation");
                return "";
            }
        }

        /// <summary>
        /// Stores the callback number as plain text and saves all three files through Save.
        /// </summary>
        public void SetCallBackNo(string CallBackNo)
        {
            try
            {
                XmlNode node = m_xmlDoc.SelectSingleNode("/Settings/CallBackNo");
                if (node == null)
                {
                    XmlElement elem;
                    elem = m_xmlDoc.CreateElement("CallBackNo");
                    elem.InnerText = CallBackNo;
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    node.InnerText = CallBackNo;
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetCallBackNo. Error in writing ");
            }
        }

        /// <summary>
        /// Returns the stored callback number, or an empty string when the element is absent or the
        /// lookup fails.
        /// </summary>
        public string GetCallBackNo()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/CallBackNo");
                if (xnode != null)
                {
                    return xnode.InnerText;
                }
                return "";
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.CallBackNo");
                return "";
            }
        }

        /// <summary>
        /// Stores the host name as given, without trimming, and saves.
        /// </summary>
        public void SetMailHostName(string MailHostName)
        {
            try
            {
                XmlNode node = m_xmlDoc.SelectSingleNode("/Settings/MailHostName");
                if (node == null)
                {
                    XmlElement elem;
                    elem = m_xmlDoc.CreateElement("MailHostName");
                    elem.InnerText = MailHostName;
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    node.InnerText = MailHostName;
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetMailHostName. Error in writing ");
            }
        }

        public string GetMailHostName()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/MailHostName");
                if (xnode != null)
                {
                    return xnode.InnerText;
                }
                return "";
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.MailHostName");
                return "";
            }
        }

        /// <summary>
        /// Stores the row count under the element RowCount as the decimal text of the int.
        /// </summary>
        public void SetHOQueryRowCount(int RowCount)
        {
            try
            {
                XmlNode node = m_xmlDoc.SelectSingleNode("/Settings/RowCount");
                if (node == null)
                {
                    XmlElement elem;
                    elem = m_xmlDoc.CreateElement("RowCount");
                    elem.InnerText = RowCount.ToString();
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    node.InnerText = RowCount.ToString();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.RowCount. Error in writing ");
            }
        }

        /// <summary>
        /// Convert.ToInt32 throws on text that is not a whole number, so a corrupt value and an
        /// absent element both give 0.
        /// </summary>
        public int GetHOQueryRowCount()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/RowCount");
                if (xnode != null)
                {
                    return Convert.ToInt32(xnode.InnerText);
                }
                return 0;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.RowCount");
                return 0;
            }
        }

        /// <summary>
        /// The timeout is kept as text, unchecked; GetOmsReqTimeOut supplies 20 when the element is
        /// absent.
        /// </summary>
        public void SetOMSReqTimeOut(string OMSTimeOut)
        {
            try
            {
                XmlNode node = m_xmlDoc.SelectSingleNode("/Settings/OMSTimeOut");
                if (node == null)
                {
                    XmlElement elem;
                    elem = m_xmlDoc.CreateElement("OMSTimeOut");
                    elem.InnerText = OMSTimeOut;
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    node.InnerText = OMSTimeOut;
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.OMSTimeOut. Error in writing ");
            }
        }

        /// <summary>
        /// Returns the stored text as it is. Only an absent element or a failed lookup yields the
        /// default 20.
        /// </summary>
        public string GetOmsReqTimeOut()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/OMSTimeOut");
                if (xnode != null)
                {
                    return xnode.InnerText;
                }
                return "20";
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.OMSTimeOut");
                return "20";
            }
        }

        /// <summary>
        /// Stored as text under OMSReportTimeOut and saved at once.
        /// </summary>
        public void SetOMSReportTimeOut(string OMSReportTimeOut)
        {
            try
            {
                XmlNode node = m_xmlDoc.SelectSingleNode("/Settings/OMSReportTimeOut");
                if (node == null)
                {
                    XmlElement elem;
                    elem = m_xmlDoc.CreateElement("OMSReportTimeOut");
                    elem.InnerText = OMSReportTimeOut;
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    node.InnerText = OMSReportTimeOut;
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.OMSReportTimeOut. Error in writing ");
            }
        }

        /// <summary>
        /// Returns the stored text, or 50 when the element is absent or the lookup fails.
        /// </summary>
        public string GetOmsReportTimeOut()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/OMSReportTimeOut");
                if (xnode != null)
                {
                    return xnode.InnerText;
                }
                return "50";
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.OMSReportTimeOut");
                return "50";
            }
        }

        /// <summary>
        /// Stores the time as element text and the accept flag as an Accept attribute in True or
        /// False form. An existing element has both replaced.
        /// </summary>
        public void SetOTRAcceptTimeOut(string OTRTime,  bool b_AcceptTimeout) 
        {
            try
            {
                XmlNode node = m_xmlDoc.SelectSingleNode("/Settings/OTRAcceptTimeOut");
                if (node == null)
                {
                    XmlElement elem;
                    elem = m_xmlDoc.CreateElement("OTRAcceptTimeOut");
                    elem.SetAttribute("Accept", b_AcceptTimeout.ToString());
                    elem.InnerText = OTRTime;
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    ((XmlElement)node).SetAttribute("Accept", b_AcceptTimeout.ToString());
                    node.InnerText = OTRTime;
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.OTRAcceptTimeOut. Error in writing ");
            }
        }

        /// <summary>
        /// An absent element gives 300 and false. When the element exists, its text is copied as it
        /// is, and the flag comes from the Accept attribute; with no attributes the flag is false.
        /// Attributes present without Accept throw into the catch, which also resets the values to
        /// 300 and false.
        /// </summary>
        public void GetOTRAcceptTimeOut(ref string OTRTime, ref bool b_AcceptTimeout)
        {
            try
            {
                bool showAccept = false;
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/OTRAcceptTimeOut");
                if (xnode != null)
                {
                    if (xnode.Attributes.Count > 0)
                    {
                        bool.TryParse(xnode.Attributes.GetNamedItem("Accept").Value, out showAccept);
                    }
                    OTRTime = xnode.InnerText;
                    b_AcceptTimeout = showAccept;
                }
                else
                {
                    OTRTime = "300";
                    b_AcceptTimeout = false;
                }
            }
            catch
            {
                OTRTime = "300";
                b_AcceptTimeout = false;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.OTRAcceptTimeOut");
            }
        }


        /// <summary>
        /// Stores MdiTrading.Arabic, converted to text, under Language and saves. Unlike the other
        /// setters, it swallows any exception without logging.
        /// </summary>
        public void SetLanguage()
        {
            try
            {
                string strLang = MdiTrading.Arabic.ToString();
                XmlNode node = m_xmlDoc.SelectSingleNode("/Settings/Language");
                if (node == null)
                {
                    XmlElement elem;
                    elem = m_xmlDoc.CreateElement("Language");
                    elem.InnerText = strLang;
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    node.InnerText = strLang;
                }
                Save();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the stored text, or the string false when the element is absent or the lookup
        /// fails.
        /// </summary>
        public string GetLanguage()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/Language");
                if (xnode != null)
                {
                    return xnode.InnerText;
                }
                return "false";
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.Language");
                return "false";
            }
        }

        /// <summary>
        /// Writes the user id as given and saves. GetUserID reads it back untrimmed.
        /// </summary>
        public void SetUserID(string userID)
        {
            try
            {
                XmlNode node = m_xmlDoc.SelectSingleNode("/Settings/UserId");
                if (node == null)
                {
                    XmlElement elem;
                    elem = m_xmlDoc.CreateElement("UserId");
                    elem.InnerText = userID;
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    node.InnerText = userID;
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetUserID. Error in writing ");
            }
        }        

        /// <summary>
        /// Stores True or False and saves. GetOnLineActive parses the text back without regard to
        /// letter case.
        /// </summary>
        public void SetOnLineActive(bool b_OnLineActive)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/OnLineActive");
                if (xnode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("OnLineActive");
                    elem.InnerText = b_OnLineActive.ToString();
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xnode.InnerText = b_OnLineActive.ToString();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.OnLineActive. Error in writing ");
            }
        }

        /// <summary>
        /// Stores the order status switch as True or False and saves all files.
        /// </summary>
        public void SetOrderStatusSetting(bool OrderStatusSetting)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/OrderStatusActive");
                if (xnode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("OrderStatusActive");
                    elem.InnerText = OrderStatusSetting.ToString();
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xnode.InnerText = OrderStatusSetting.ToString();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.OnLineActive. Error in writing ");
            }
        }

        /// <summary>
        /// Stores the focus switch as True or False and saves all files.
        /// </summary>
        public void SetDefaultOrdStatusFocus(bool b_DefaultOrdStatusFocus)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/DefaultOrdStatusFocus");
                if (xnode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("DefaultOrdStatusFocus");
                    elem.InnerText = b_DefaultOrdStatusFocus.ToString();
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xnode.InnerText = b_DefaultOrdStatusFocus.ToString();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.DefaultOrdStatusFocus. Error in writing ");
            }
        }

        /// <summary>
        /// The first write stores the value as given; later writes store it upper-cased and
        /// trimmed. GetCountry upper-cases and trims on every read, so both forms read back the
        /// same.
        /// </summary>
        public void SetCountry(string strCountry)
        {
            try
            {
                XmlNode xNode = m_xmlDoc.SelectSingleNode("/Settings/Country");
                if (xNode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("Country");
                    elem.InnerText = strCountry;
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xNode.InnerText = strCountry.ToUpper().Trim();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.Country. Error in writing ");
            }
        }

        /// <summary>
        /// Leaves the caller's string unchanged when no Country element exists or the lookup fails.
        /// </summary>
        public void GetCountry(ref string strCountry)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/Country");
                if (xnode != null)
                {
                    strCountry = xnode.InnerText.ToUpper().Trim();
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.GetCountry");
            }
        }

        /// <summary>
        /// Same first-write-as-given, later-writes-normalised rule as SetCountry. GetBlinkTimer
        /// normalises on read.
        /// </summary>
        public void SetBlinkTimer(string BlinkTimer)
        {
            try
            {
                XmlNode xNode = m_xmlDoc.SelectSingleNode("/Settings/BlinkTimer");
                if (xNode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("BlinkTimer");
                    elem.InnerText = BlinkTimer;
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xNode.InnerText = BlinkTimer.ToUpper().Trim();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.BlinkTimer. Error in writing ");
            }
        }

        /// <summary>
        /// Copies the timer text upper-cased and trimmed, and leaves the caller's value alone when
        /// the element is absent.
        /// </summary>
        public void GetBlinkTimer(ref string BlinkTimer)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/BlinkTimer");
                if (xnode != null)
                {
                    BlinkTimer = xnode.InnerText.ToUpper().Trim();
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.BlinkTimer");
            }
        }

        /// <summary>
        /// First write stores the value as given; later writes upper-case and trim it. Saved at
        /// once.
        /// </summary>
        public void SetOverrideExchangeColor(string OverrideExchangeColor)
        {
            try
            {
                XmlNode xNode = m_xmlDoc.SelectSingleNode("/Settings/OverrideExchangeColor");
                if (xNode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("OverrideExchangeColor");
                    elem.InnerText = OverrideExchangeColor;
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xNode.InnerText = OverrideExchangeColor.ToUpper().Trim();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.OverrideExchangeColor. Error in writing ");
            }
        }

        /// <summary>
        /// Parses StartPageDate with Convert.ToDateTime under the current culture, after
        /// upper-casing the text. An absent element, or text that does not parse, gives the current
        /// time.
        /// </summary>
        public void Getstartpagedate(ref DateTime startpagedate)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/StartPageDate");
                if (xnode != null)
                {                    
                    startpagedate = Convert.ToDateTime(xnode.InnerText.ToUpper());
                }
                else
                {
                    startpagedate= DateTime.Now;
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.StartPageDate");
                startpagedate = DateTime.Now;
            }
        }

        /// <summary>
        /// Only TRUE in any letter case and spacing counts; an absent element gives false. An
        /// exception only logs, so the caller's value stays unchanged.
        /// </summary>
        public void Getshowstartpage(ref bool showstartpage)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/ShowStartPage");
                if (xnode != null)
                {
                    if (xnode.InnerText.ToUpper().Trim().Equals("TRUE"))
                    {
                        showstartpage = true;
                    }
                    else
                    {
                        showstartpage = false;
                    }
                }
                else
                {
                    showstartpage = false;
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.ShowStartPage");
            }
        }

        /// <summary>
        /// Copies the value upper-cased and trimmed; the caller's string is kept when the element
        /// is absent.
        /// </summary>
        public void GetOverrideExchangeColor(ref string OverrideExchangeColor)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/OverrideExchangeColor");
                if (xnode != null)
                {
                    OverrideExchangeColor = xnode.InnerText.ToUpper().Trim();
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.OverrideExchangeColor");
            }
        }

        /// <summary>
        /// First write stores the value as given; later writes upper-case and trim it.
        /// GetOfflineDisable normalises on read.
        /// </summary>
        public void SetOfflineDisable(string OfflineDisable)
        {
            try
            {
                XmlNode xNode = m_xmlDoc.SelectSingleNode("/Settings/OfflineDisable");
                if (xNode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("OfflineDisable");
                    elem.InnerText = OfflineDisable;
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xNode.InnerText = OfflineDisable.ToUpper().Trim();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.OfflineDisable. Error in writing ");
            }
        }

        /// <summary>
        /// Leaves the caller's string as it is when no OfflineDisable element exists.
        /// </summary>
        public void GetOfflineDisable(ref string OfflineDisable)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/OfflineDisable");
                if (xnode != null)
                {
                    OfflineDisable = xnode.InnerText.ToUpper().Trim();
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.OfflineDisable");
            }
        }

        /// <summary>
        /// Same create-or-update rule, with upper-casing and trimming applied only when the element
        /// already exists.
        /// </summary>
        public void SetAvoidRowByRowCanConfirm(string AvoidRowByRowCanConfirm)
        {
            try
            {
                XmlNode xNode = m_xmlDoc.SelectSingleNode("/Settings/AvoidRowByRowCanConfirm");
                if (xNode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("AvoidRowByRowCanConfirm");
                    elem.InnerText = AvoidRowByRowCanConfirm;
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xNode.InnerText = AvoidRowByRowCanConfirm.ToUpper().Trim();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.AvoidRowByRowCanConfirm. Error in writing ");
            }
        }

        /// <summary>
        /// Copies the value upper-cased and trimmed, or leaves the caller's value when the element
        /// is absent.
        /// </summary>
        public void GetAvoidRowByRowCanConfirm(ref string AvoidRowByRowCanConfirm)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/AvoidRowByRowCanConfirm");
                if (xnode != null)
                {
                    AvoidRowByRowCanConfirm = xnode.InnerText.ToUpper().Trim();
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.AvoidRowByRowCanConfirm");
            }
        }

        /// <summary>
        /// Sets the custodian name upper-cased and trimmed, then reads ShowINST when the element
        /// has any attributes. The name is assigned before the attribute lookup, so attributes
        /// present without ShowINST still update the name before the exception is logged, and
        /// showINST keeps its prior value. bool.TryParse sets showINST to false for unparsable
        /// text.
        /// </summary>
        public void GetCustodian(ref string strCustodian, ref bool showINST)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/Custodian");
                if (xnode != null)
                {
                    strCustodian = xnode.InnerText.ToUpper().Trim();
                    if (xnode.Attributes.Count > 0)
                    {
                        bool.TryParse(xnode.Attributes.GetNamedItem("ShowINST").Value, out showINST);
                    }
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.GetCustodian");
            }
        }

        /// <summary>
        /// On the first write the name is stored as given; later writes upper-case and trim it. The
        /// ShowINST attribute is replaced with True or False each time.
        /// </summary>
        public void SetCustodian(string strCustodian, bool b_ShowINST)
        {
            try
            {
                XmlNode xNode = m_xmlDoc.SelectSingleNode("/Settings/Custodian");
                if (xNode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("Custodian");                    
                    elem.InnerText = strCustodian;                    
                    elem.SetAttribute("ShowINST", b_ShowINST.ToString());
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xNode.InnerText = strCustodian.ToUpper().Trim();
                    ((XmlElement)xNode).SetAttribute("ShowINST", b_ShowINST.ToString());                    
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetCustodian. Error in writing ");
            }
        }

        /// <summary>
        /// A missing element or a failed lookup gives true; otherwise only TRUE in any letter case
        /// counts. The AllowEditing property returns false for a missing element.
        /// </summary>
        public bool GetAllowEditing()
        {
            try
            {
                XmlNode xnode = m_xmlConfigDoc.SelectSingleNode("/Configuration/AllowEditing");
                if (xnode == null)
                    return true;
                if (xnode.InnerText.ToUpper().Equals("TRUE"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.GetAllowEditing");
                return true;
            }
        }

        /// <summary>
        /// Trims the stored text. An absent element or a failed lookup gives an empty string.
        /// </summary>
        public string GetTestExchange()
        {
            try
            {
                XmlNode xnode = m_xmlConfigDoc.SelectSingleNode("/Configuration/TestExchange");
                if (xnode == null)
                {
                    return "";
                }
                return xnode.InnerText.Trim();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.TestExchange");
                return "";
            }
        }
        /// <summary>
        /// A missing element or a failed lookup gives true.
        /// </summary>
        public bool GetAllowDownloadEdit()
        {
            try
            {
                XmlNode xnode = m_xmlConfigDoc.SelectSingleNode("/Configuration/DownloadEdit");
                if (xnode == null)
                    return true;
                if (xnode.InnerText.ToUpper().Equals("FALSE"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.GetAllowDownloadEdit");
                return true;
            }
        }

        /// <summary>
        /// True only when SubscribeResearchWatch parses as true. An absent element or unparsable
        /// text gives false.
        /// </summary>
        public void GetResearchWatchSetting(ref bool b_Settings)
        {
            try
            {
                bool showResearchWatch = false;
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/SubscribeResearchWatch");
                if (xnode != null)
                {
                    bool.TryParse(xnode.InnerText, out showResearchWatch);
                }
                b_Settings = showResearchWatch;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SubscribeResearchWatch");
            }
        }

        /// <summary>
        /// Stores the research watch switch as True or False and saves all files.
        /// </summary>
        public void SetResearchWatchSetting(bool showResearchWatch)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/SubscribeResearchWatch");
                if (xnode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("SubscribeResearchWatch");
                    elem.InnerText = showResearchWatch.ToString();
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xnode.InnerText = showResearchWatch.ToString();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SubscribeResearchWatch. Error in writing ");
            }
        }

        /// <summary>
        /// Reads the showRemoveStatus element. The element name starts with a lower-case letter,
        /// and XPath matching is case-sensitive.
        /// </summary>
        public void GetRemoveStatus(ref bool b_Settings)
        {
            try
            {
                bool showRemoveStatus = false;
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/showRemoveStatus");
                if (xnode != null)
                {
                    bool.TryParse(xnode.InnerText, out showRemoveStatus);
                }
                b_Settings = showRemoveStatus;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.GetRemoveStatus");
            }
        }

        /// <summary>
        /// Writes under the same lower-case element name that GetRemoveStatus looks up, then saves.
        /// </summary>
        public void SetRemoveStatus(bool showRemoveStatus)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/showRemoveStatus");
                if (xnode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("showRemoveStatus");
                    elem.InnerText = showRemoveStatus.ToString();
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xnode.InnerText = showRemoveStatus.ToString();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetRemoveStatus. Error in writing ");
            }
        }


        /// <summary>
        /// Absent or unparsable ForeColor text gives false; an exception leaves the caller's value
        /// unchanged.
        /// </summary>
        public void GetForeColor(ref bool b_ForeColor)
        {
            try
            {
                bool ForeColor = false;
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/ForeColor");
                if (xnode != null)
                {
                    bool.TryParse(xnode.InnerText, out ForeColor);
                }
                b_ForeColor = ForeColor;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.ForeColor");
            }
        }

        /// <summary>
        /// Stores the fore colour switch as True or False and saves.
        /// </summary>
        public void SetForeColor(bool b_ForeColor)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/ForeColor");
                if (xnode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("ForeColor");
                    elem.InnerText = b_ForeColor.ToString();
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xnode.InnerText = b_ForeColor.ToString();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.ForeColor. Error in writing ");
            }
        }

        /// <summary>
        /// Stores the popup style number as decimal text; GetExecPopStyle reads it back with
        /// Convert.ToInt32.
        /// </summary>
        public void SetExecPopStyle(int ExecPopStyle)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/ExecPopStyle");
                if (xnode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("ExecPopStyle");
                    elem.InnerText = ExecPopStyle.ToString();
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xnode.InnerText = ExecPopStyle.ToString();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetExecPopStyle. Error in writing ");
            }
        }

        /// <summary>
        /// Returns 1 when the element is absent or its text is not a whole number.
        /// </summary>
        public int GetExecPopStyle()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/ExecPopStyle");
                if (xnode != null)
                {
                    return Convert.ToInt32(xnode.InnerText);
                }
                return 1;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.ExecPopStyle");
                return 1;
            }
        }


        /// <summary>
        /// Stores the intraday product number as decimal text and saves.
        /// </summary>
        public void SetIntradayProd(int IntradayProd)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/IntradayProd");
                if (xnode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("IntradayProd");
                    elem.InnerText = IntradayProd.ToString();
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xnode.InnerText = IntradayProd.ToString();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetIntradayProd. Error in writing ");
            }
        }

        /// <summary>
        /// Returns 1 when the element is absent or unparsable.
        /// </summary>
        public int GetIntradayProd()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/IntradayProd");
                if (xnode != null)
                {
                    return Convert.ToInt32(xnode.InnerText);
                }
                return 1;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.IntradayProd");
                return 1;
            }
        }

        /// <summary>
        /// Stored under the element name PostionProd, the same spelling that GetPostionProd
        /// queries.
        /// </summary>
        public void SetPostionProd(int PostionProd)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/PostionProd");
                if (xnode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("PostionProd");
                    elem.InnerText = PostionProd.ToString();
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xnode.InnerText = PostionProd.ToString();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetPostionProd. Error in writing ");
            }
        }


        /// <summary>
        /// Stores the interval as decimal text; GetTimeInterval falls back to 0, not 1.
        /// </summary>
        public void SetTimeInterval(int TimeInterval)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/TimeInterval");
                if (xnode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("TimeInterval");
                    elem.InnerText = TimeInterval.ToString();
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xnode.InnerText = TimeInterval.ToString();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetTimeInterval. Error in writing ");
            }
        }

        /// <summary>
        /// Stores the tick interval as decimal text; GetTickInterval falls back to 1.
        /// </summary>
        public void SetTickInterval(int TickInterval)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/TickInterval");
                if (xnode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("TickInterval");
                    elem.InnerText = TickInterval.ToString();
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xnode.InnerText = TickInterval.ToString();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetTickInterval. Error in writing ");
            }
        }

        /// <summary>
        /// decimal.ToString uses the current culture, and GetDefaultDpAmount parses with
        /// Convert.ToDecimal under the same culture. Example: 12.5 is stored as 12,5 under a
        /// comma-decimal culture and reads back as 12.5 there.
        /// </summary>
        public void SetDefaultDpAmount(decimal DefaultDpAmount)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/DefaultDpAmount");
                if (xnode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("DefaultDpAmount");
                    elem.InnerText = DefaultDpAmount.ToString();
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xnode.InnerText = DefaultDpAmount.ToString();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetDefaultDPAmount. Error in writing ");
            }
        }

        /// <summary>
        /// Returns 100 when the element is absent or its text does not parse as a decimal in the
        /// current culture.
        /// </summary>
        public decimal GetDefaultDpAmount()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/DefaultDpAmount");
                if (xnode != null)
                {
                    return Convert.ToDecimal(xnode.InnerText);
                }
                return 100;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.DefaultDpAmount");
                return 100;
            }
        }


        /// <summary>
        /// Returns 1 when PostionProd is absent or not a whole number.
        /// </summary>
        public int GetPostionProd()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/PostionProd");
                if (xnode != null)
                {
                    return Convert.ToInt32(xnode.InnerText);
                }
                return 1;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.IntradayProd");
                return 1;
            }
        }

        /// <summary>
        /// Returns 1 when TickInterval is absent or not a whole number.
        /// </summary>
        public int GetTickInterval()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/TickInterval");
                if (xnode != null)
                {
                    return Convert.ToInt32(xnode.InnerText);
                }
                return 1;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.TickInterval");
                return 1;
            }
        }

        /// <summary>
        /// Returns 0 when TimeInterval is absent or not a whole number.
        /// </summary>
        public int GetTimeInterval()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/TimeInterval");
                if (xnode != null)
                {
                    return Convert.ToInt32(xnode.InnerText);
                }
                return 0;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.TimeInterval");
                return 0;
            }
        }

        /// <summary>
        /// Stores the order style number as decimal text under showOrderStyle and saves.
        /// </summary>
        public void SetshowOrderStyle(int showOrderStyle)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/showOrderStyle");
                if (xnode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("showOrderStyle");
                    elem.InnerText = showOrderStyle.ToString();
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xnode.InnerText = showOrderStyle.ToString();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetshowOrderStyle. Error in writing ");
            }
        }


        /// <summary>
        /// Returns 1 when showOrderStyle is absent or unparsable.
        /// </summary>
        public int GetshowOrderStyle()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/showOrderStyle");
                if (xnode != null)
                {
                    return Convert.ToInt32(xnode.InnerText);
                }
                return 1;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.showOrderStyle");
                return 1;
            }
        }



        /// <summary>
        /// Copies FOGainLoss upper-cased and trimmed; the caller's value is kept when the element
        /// is absent.
        /// </summary>
        public void GetDerivativeGainLoss(ref string strFOGainLoss)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/FOGainLoss");
                if (xnode != null)
                {
                    strFOGainLoss = xnode.InnerText.ToUpper().Trim();
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.GetDerivativeGainLoss");
            }
        }

        /// <summary>
        /// First write stores the value as given; later writes upper-case and trim it, and the
        /// getter normalises either form.
        /// </summary>
        public void SetDerivativeGainLoss(string strFOGainLoss)
        {
            try
            {
                XmlNode xNode = m_xmlDoc.SelectSingleNode("/Settings/FOGainLoss");
                if (xNode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("FOGainLoss");                    
                    elem.InnerText = strFOGainLoss;
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xNode.InnerText = strFOGainLoss.ToUpper().Trim();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetDerivativeGainLoss. Error in writing ");
            }
        }

        /// <summary>
        /// Absent or unparsable showOrderFilter text gives false.
        /// </summary>
        public void GetOrderFilter(ref bool b_Settings)
        {
            try
            {
                bool showOrderFilter = false;
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/showOrderFilter");
                if (xnode != null)
                {
                    bool.TryParse(xnode.InnerText, out showOrderFilter);
                }
                b_Settings = showOrderFilter;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.GetOrderFilter");
            }
        }

        /// <summary>
        /// Stores the filter switch as True or False and saves.
        /// </summary>
        public void SetOrderFilter(bool showOrderFilter)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/showOrderFilter");
                if (xnode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("showOrderFilter");
                    elem.InnerText = showOrderFilter.ToString();
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xnode.InnerText = showOrderFilter.ToString();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetOrderFilter. Error in writing ");
            }
        }

        /// <summary>
        /// Absent or unparsable IsTickOrTime text gives false; an exception leaves the caller's
        /// value unchanged.
        /// </summary>
        public void GetIsTickOrTime(ref bool IsTickOrTime)
        {
            try
            {
                bool isTickOrTime = false;
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/IsTickOrTime");
                if (xnode != null)
                {
                    bool.TryParse(xnode.InnerText, out isTickOrTime);
                }
                IsTickOrTime = isTickOrTime;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.GetIsTickOrTime");
            }
        }

        /// <summary>
        /// Stores the tick-or-time switch as True or False and saves.
        /// </summary>
        public void SetIsTickOrTime(bool IsTickOrTime)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/IsTickOrTime");
                if (xnode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("IsTickOrTime");
                    elem.InnerText = IsTickOrTime.ToString();
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xnode.InnerText = IsTickOrTime.ToString();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetIsTickOrTime. Error in writing ");
            }
        }

        /// <summary>
        /// First write stores the product text as given; later writes upper-case and trim it.
        /// </summary>
        public void SetSaveProductType(string strSaveProduct)
        {
            try
            {
                XmlNode xNode = m_xmlDoc.SelectSingleNode("/Settings/SaveProductType");
                if (xNode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("SaveProductType");
                    elem.InnerText = strSaveProduct;
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xNode.InnerText = strSaveProduct.ToUpper().Trim();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SaveProductType. Error in writing ");
            }
        }

        /// <summary>
        /// Returns the stored product upper-cased and trimmed, or an empty string when absent.
        /// </summary>
        public string GetSaveProductType()
        {
            string strSaveProduct = "";
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/SaveProductType");
                if (xnode != null)
                {
                    strSaveProduct = xnode.InnerText.ToUpper().Trim();
                }
                return strSaveProduct;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.GetSaveProductType");
                return "";
            }
        }
        /// <summary>
        /// Convert.ToBoolean accepts True or False in any letter case with surrounding spaces.
        /// Other text throws, and the catch returns false.
        /// </summary>
        public bool GetShowURL()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/ShowURL");
                if (xnode != null)
                {
                    return Convert.ToBoolean(xnode.InnerText);
                }
                return false;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.GetShowURL");
                return false;
            }
        }

        /// <summary>
        /// Returns the stored text untrimmed, or an empty string when the element is absent.
        /// </summary>
        public string GetOrginalURL()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/OrginalURL");
                if (xnode != null)
                {
                    return xnode.InnerText;
                }
                return "";
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.GetOrginalURL");
                return "";
            }
        }

        /// <summary>
        /// Returns the stored URL text untrimmed, or an empty string when it is absent.
        /// </summary>
        public string GetURL()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/URL");
                if (xnode != null)
                {
                    return xnode.InnerText;
                }
                return "";
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.GetURL");
                return "";
            }
        }

        /// <summary>
        /// Returns the stored verify URL text, or an empty string when it is absent.
        /// </summary>
        public string GetVerifyURL()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/VerifyURL");
                if (xnode != null)
                {
                    return xnode.InnerText;
                }
                return "";
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.GetVerifyURL");
                return "";
            }
        }

        /// <summary>
        /// The first write stores the URL as given; later writes trim it. No upper-casing is
        /// applied.
        /// </summary>
        public void SetURL(string strURL)
        {
            try
            {
                XmlNode xNode = m_xmlDoc.SelectSingleNode("/Settings/URL");
                if (xNode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("URL");
                    elem.InnerText = strURL;
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xNode.InnerText = strURL.Trim();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.OverrideExchangeColor. Error in writing ");
            }
        }

        /// <summary>
        /// First write stores the value as given; later writes trim it, then Save runs.
        /// </summary>
        public void SetVerifyURL(string VerifyURL)
        {
            try
            {
                XmlNode xNode = m_xmlDoc.SelectSingleNode("/Settings/VerifyURL");
                if (xNode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("VerifyURL");
                    elem.InnerText = VerifyURL;
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xNode.InnerText = VerifyURL.Trim();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.VerifyURL. Error in writing ");
            }
        }

        /// <summary>
        /// First write stores the value as given; later writes trim it.
        /// </summary>
        public void SetOrginalURL(string OrginalURL)
        {
            try
            {
                XmlNode xNode = m_xmlDoc.SelectSingleNode("/Settings/OrginalURL");
                if (xNode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("OrginalURL");
                    elem.InnerText = OrginalURL;
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xNode.InnerText = OrginalURL.Trim();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.OverrideExchangeColor. Error in writing ");
            }
        }

        /// <summary>
        /// Stores True or False; GetShowURL parses the text back with Convert.ToBoolean.
        /// </summary>
        public void SetShowURL(bool strShowURL)
        {
            try
            {
                XmlNode xNode = m_xmlDoc.SelectSingleNode("/Settings/ShowURL");
                if (xNode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("ShowURL");
                    elem.InnerText = strShowURL.ToString();
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xNode.InnerText = strShowURL.ToString().Trim();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.OverrideExchangeColor. Error in writing ");
            }
        }

        /// <summary>
        /// Same parsing as GetShowURL, applied to ShowSurMsg; any failure returns false.
        /// </summary>
        public bool GetShowSurMsg()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/ShowSurMsg");
                if (xnode != null)
                {
                    return Convert.ToBoolean(xnode.InnerText);
                }
                return false;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.ShowSurMsg");
                return false;
            }
        }

        /// <summary>
        /// Reads from the configuration document. Configuration//AllowMultipleExe matches the first
        /// element of that name at any depth under the root. An absent element or text that
        /// Convert.ToBoolean rejects gives false.
        /// </summary>
        public bool GetAllowMultipleEXE()
        {
            try
            {
                XmlNode xnode = m_xmlConfigDoc.SelectSingleNode("Configuration//AllowMultipleExe");
                if (xnode == null)
                {
                    return false;
                }
                return Convert.ToBoolean(xnode.InnerText);
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.GetAllowMultipleEXE");
                return false;
            }
        }

        /// <summary>
        /// Reads SaveLTPMarketData from the configuration document at any depth. Absent or
        /// unparsable text gives false.
        /// </summary>
        public bool GetSaveLTPMarketData()
        {
            try
            {
                XmlNode xnode = m_xmlConfigDoc.SelectSingleNode("Configuration//SaveLTPMarketData");
                if (xnode == null)
                {
                    return false;
                }
                return Convert.ToBoolean(xnode.InnerText);
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.GetSaveLTPMarketData");
                return false;
            }
        }

        /// <summary>
        /// Same lookup for ManualSquareOff; false when it is absent or unparsable.
        /// </summary>
        public bool GetManualSquareOff()
        {
            try
            {
                XmlNode xnode = m_xmlConfigDoc.SelectSingleNode("Configuration//ManualSquareOff");
                if (xnode == null)
                {
                    return false;
                }
                return Convert.ToBoolean(xnode.InnerText);
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.GetManualSquareOff");
                return false;
            }
        }
        /// <summary>
        /// Same lookup for PortfolioExpiry; false when it is absent or unparsable.
        /// </summary>
        public bool GetPortfolioExpiry()
        {
            try
            {
                XmlNode xnode = m_xmlConfigDoc.SelectSingleNode("Configuration//PortfolioExpiry");
                if (xnode == null)
                {
                    return false;
                }
                return Convert.ToBoolean(xnode.InnerText);
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.PortfolioExpiry");
                return false;
            }
        }

        /// <summary>
        /// Returns the stored interval text unchecked, or 60 when the element is absent or the
        /// lookup fails.
        /// </summary>
        public string GetChartPlotingInterval()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/ChartPlotingInterval");
                if (xnode != null)
                {
                    return xnode.InnerText;
                }
                return "60";
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.ChartPlotingInterval");
                return "60";
            }
        }

        /// <summary>
        /// Stores True or False and saves; GetShowSurMsg reads it back with Convert.ToBoolean.
        /// </summary>
        public void SetShowSurMsg(bool ShowSurMsg)
        {
            try
            {
                XmlNode xNode = m_xmlDoc.SelectSingleNode("/Settings/ShowSurMsg");
                if (xNode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("ShowSurMsg");
                    elem.InnerText = ShowSurMsg.ToString();
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xNode.InnerText = ShowSurMsg.ToString().Trim();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.ShowSurMsg. Error in writing ");
            }
        }

        /// <summary>
        /// Stores the interval text as given on both branches. This catch also logs the exception
        /// message.
        /// </summary>
        public void SetChartPlotingInterval(string ChartPlotingInterval)
        {
            try
            {
                XmlNode xNode = m_xmlDoc.SelectSingleNode("/Settings/ChartPlotingInterval");
                if (xNode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("ChartPlotingInterval");
                    elem.InnerText = ChartPlotingInterval;
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xNode.InnerText = ChartPlotingInterval;
                }
                Save();
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.ChartPlotingInterval. Error in writing  Exception: " + ex.Message);
            }
        }

        /// <summary>
        /// Stored with the current culture's decimal format, which GetTotalRecords parses back with
        /// Convert.ToDecimal.
        /// </summary>
        public void SetTotalRecords(decimal TotalRecords)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/TotalRecords");
                if (xnode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("TotalRecords");
                    elem.InnerText = TotalRecords.ToString();
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xnode.InnerText = TotalRecords.ToString();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.SetDefaultTotalRecords. Error in writing ");
            }
        }

        /// <summary>
        /// Returns 100 when the element is absent or its text does not parse as a decimal in the
        /// current culture.
        /// </summary>
        public decimal GetTotalRecords()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/TotalRecords");
                if (xnode != null)
                {
                    return Convert.ToDecimal(xnode.InnerText);
                }
                return 100;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.TotalRecords");
                return 100;
            }
        }

        /// <summary>
        /// First write stores the text as given; later writes trim it. Getshowstartpage compares
        /// the text with TRUE.
        /// </summary>
        public void SetShowStartPage(string ShowStartPage)
        {
            try
            {
                XmlNode xNode = m_xmlDoc.SelectSingleNode("/Settings/ShowStartPage");
                if (xNode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("ShowStartPage");
                    elem.InnerText = ShowStartPage;
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xNode.InnerText = ShowStartPage.Trim();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.StartPageDate. Error in writing ");
            }
        }

        /// <summary>
        /// The date is stored as text; Getstartpagedate parses it under the current culture, so the
        /// caller has to write a form that culture accepts.
        /// </summary>
        public void Setstartpagedate(string StartPageDate)
        {
            try
            {
                XmlNode xNode = m_xmlDoc.SelectSingleNode("/Settings/StartPageDate");
                if (xNode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("StartPageDate");
                    elem.InnerText = StartPageDate;
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xNode.InnerText = StartPageDate.Trim();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.StartPageDate. Error in writing ");
            }
        }

        /// <summary>
        /// First write stores the text as given; later writes trim it. GetAutoRefresh raises any
        /// value below 5 to 5 when reading.
        /// </summary>
        public void SetAutoRefresh(string AutoRefresh)
        {
            try
            {
                XmlNode xNode = m_xmlDoc.SelectSingleNode("/Settings/AutoRefresh");
                if (xNode == null)
                {
                    XmlElement elem = m_xmlDoc.CreateElement("AutoRefresh");
                    elem.InnerText = AutoRefresh;
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xNode.InnerText = AutoRefresh.Trim();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.StartPageDate. Error in writing ");
            }
        }

        /// <summary>
        /// First write stores the percentage text as given; later writes trim it.
        /// </summary>
        public void SetUpdationpct(string Updationpct)
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/Updationpct");
                if (xnode == null)
                {
                    XmlElement elem =   m_xmlDoc.CreateElement("Updationpct");
                    elem.InnerText = Updationpct;
                    m_xmlRoot.AppendChild(elem);
                }
                else
                {
                    xnode.InnerText = Updationpct.Trim();
                }
                Save();
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.Updationpct. Error in writing ");
            }
        }

        /// <summary>
        /// Returns the stored text unchecked, or 0 when the element is absent or the lookup fails.
        /// </summary>
        public string GetUpdationpct()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/Updationpct");
                if (xnode != null)
                {
                    return xnode.InnerText;
                }
                return "0";
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.Updationpct");
                return "0";
            }
        }

        /// <summary>
        /// Values below 5 are raised to 5: a stored 3 returns 5, and a stored 10 returns 10. An
        /// absent element, and text that Int32.Parse rejects, also give 5.
        /// </summary>
        public string GetAutoRefresh()
        {
            try
            {
                XmlNode xnode = m_xmlDoc.SelectSingleNode("/Settings/AutoRefresh");
                if (xnode != null)
                {
                    // Int32.Parse accepts leading and trailing spaces, but the stored text is
                    // returned as it is, so any spaces around an accepted value come back with it.
                    if (Int32.Parse(xnode.InnerText) < 5)
                        return "5";
                    return xnode.InnerText;                    
                }
                return "5";
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SettingsReader.AutoRefresh");
                return "5";
            }
        }
        #endregion
    }
}

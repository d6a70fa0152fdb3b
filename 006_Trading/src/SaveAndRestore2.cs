/*
 * Keeps the trading application's workspace layout as one XML document in memory and stores it on
 * disk as a DES-encrypted file per user. That layout covers workspaces and their views, watch rows
 * and alerts, tickers, index and asset panels, dock positions, tab order and toolstrip positions.
 * Construction decrypts the stored file into a plain working file, loads it into the DOM and
 * deletes the plain copy. Save methods append elements under the root and rewrite the working
 * file. CloseFile(true) then encrypts it over the per-user file. Load and Get methods only query
 * the in-memory DOM.
 */
#region --------------------------------Using Directives----------------
using System;
using System.Xml;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography;
#endregion

namespace Trading
{
    /// <summary>
    /// Class to save and retrieve details to and fro XML
    /// </summary>
    public class SaveAndRestore2
    {
        /// <summary>
        /// Profile folder under the application path; the constructor creates it when missing so
        /// the per-user encrypted file has a place to go.
        /// </summary>
        readonly DirectoryInfo dir = new DirectoryInfo(MdiTrading.AppPath + @"\Profile");
        /// <summary>
        /// Plain-text XML working file: Decrypt writes into it, LoadXML reads it, every Save method
        /// rewrites it, and Encrypt turns it into m_FileNameSave and deletes it, so it exists on
        /// disk only between those steps.
        /// </summary>
        public string m_FileName = MdiTrading.AppPath + @"\WorkspaceDetails.xml";
        public MdiTrading frmMain;
        /// <summary>
        /// Encrypted per-user store, built from the Profile folder and the user code; a user code
        /// of 42 gives Profile\WorkspaceDetails42.wsp. Being static, it is shared by all instances
        /// and the last constructor to run sets it.
        /// </summary>
        public static string m_FileNameSave;
        /// <summary>
        /// MDI main form; Save asks it whether a tab exists for a workspace, and the ticker save
        /// methods read the visibility of its ticker panels.
        /// </summary>
        public MdiTrading m_frmMdi;
        /// <summary>
        /// DOM shared by every Load, Get and Save method; m_xmlRoot is its WorkspaceInformation
        /// element, set by LoadXML, and the Save methods append under it.
        /// </summary>
        private XmlDocument m_xmlDoc;
        private XmlNode m_xmlRoot;

        /// <summary>
        /// Only used by CreateStream while it writes an empty document.
        /// </summary>
        private FileStream m_fstream;

        /// <summary>
        /// The save path must be set before OpenFile runs because OpenFile decrypts from it, and
        /// m_xmlDoc must exist before LoadXML loads into it.
        /// </summary>
        public SaveAndRestore2(MdiTrading frmMdi)
        {
			// Both branches build the same path; the else only creates the Profile folder first so
			// that later writes into it can succeed.
			if(dir.Exists)
			{
				m_FileNameSave = dir.FullName + "\\WorkspaceDetails" + MdiTrading.UserDetails.m_UserCode + ".wsp";
			}
			else
			{
				dir.Create();
				m_FileNameSave = dir.FullName + "\\WorkspaceDetails" + MdiTrading.UserDetails.m_UserCode + ".wsp";
			}
			
			m_frmMdi = frmMdi;
            m_xmlDoc = new XmlDocument();
            OpenFile();
        }

		/// <summary>
		/// Creates Stream File.
		/// </summary>
		private void CreateStream()
		{
			// FileMode.Create creates or truncates the working file, which then holds a document
			// with only an empty WorkspaceInformation root, giving LoadXML something well-formed
			// to load.
			m_fstream = new FileStream(this.m_FileName, FileMode.Create,FileAccess.ReadWrite, FileShare.ReadWrite);
			XmlNode pNode = m_xmlDoc.CreateElement("WorkspaceInformation"); //main node	of file
			m_xmlDoc.PrependChild(pNode);
			m_xmlDoc.Save(m_fstream);
			m_fstream.Close();
		}

		/// <summary>
		/// Opens the the Decrypted File for reading.
		/// </summary>
		private void OpenFile()
		{
			// Three start-up cases: a per-user encrypted file exists, only the shared legacy .wsp
			// exists, or neither; each ends with the DOM loaded and the plain working file
			// deleted.
			if(File.Exists(m_FileNameSave))
			{
				// Decrypt into the working file, load it into the DOM, then delete the working
				// file so only the encrypted copy stays on disk.
				Decrypt(m_FileNameSave);
				LoadXML();
				File.Delete(m_FileName);
				return;
			}
			else if(File.Exists(MdiTrading.AppPath+ @"\WorkspaceDetails.wsp"))	//Get data from older wsp file
			{
				// Migration from the shared legacy file: its contents are decrypted and loaded
				// first, then re-stored under this user's own path.
				Decrypt(MdiTrading.AppPath + @"\WorkspaceDetails.wsp");
				LoadXML();
				// CloseFile(true) writes the loaded DOM to the working file and Encrypt stores it
				// as m_FileNameSave, deleting the working file; decrypting and loading that new
				// file leaves the DOM exactly as the per-user file now holds it.
				CloseFile(true);
				Decrypt(m_FileNameSave);
				LoadXML();
				// Removing the legacy file makes the next start take the first branch.
				File.Delete(MdiTrading.AppPath + @"\WorkspaceDetails.wsp");
				File.Delete(m_FileName);
			}
			else
			{
				// m_FileNameSave is absent here, so Decrypt uses its own fallbacks: an
				// extensionless legacy file in the application folder, or else a fresh working
				// file holding only the root element.
				Decrypt(m_FileNameSave);
				LoadXML();
				File.Delete(m_FileName);
			}
		}

		/// <summary>
		/// Loads the Subsriptions of the Workspaces.
		/// </summary>
		/// <param name="pWrkSpc"></param>
		/// <param name="a_wrkSpcForms"></param>
		public void loadactiontopic(Workspace pWrkSpc, System.Collections.ArrayList a_wrkSpcForms)
		{
			string wrkSpcName = pWrkSpc.m_wrkSpcName;
			try
			{
				// Selects every child element of the named workspace; only Actionwatch children
				// are acted on.
				XmlNodeList pList1 = m_xmlDoc.SelectNodes("/WorkspaceInformation/Workspace[@Name='" + wrkSpcName + "']/*");
				foreach (XmlNode pNode in pList1)
				{
					if (pNode.Name == "Actionwatch")
					{
						// Each DETAILS node was written by Save's ActionWatch branch, one per form
						// in the order of m_wrkSpcForms, so i walks the forms in that same order;
						// more DETAILS nodes than forms ends the loop in the catch below.
						XmlNodeList list = m_xmlDoc.SelectNodes("/WorkspaceInformation/Workspace[@Name='" + wrkSpcName + "']/Actionwatch/*");
						int i = 0;
						string ric = "";
						foreach (XmlNode pNode2 in list)
						{
							string strExchange = pNode2.Attributes.GetNamedItem("Exchange").Value;
							string strTopic = pNode2.Attributes.GetNamedItem("Topic").Value;
							// The cast expects every form of this workspace to be a Watch, the
							// same assumption Save makes when it writes the DETAILS nodes.
							Watch frmWatch = (Watch)pWrkSpc.m_wrkSpcForms[i];
							i++;
							frmWatch.SubscribeNewRIC(strExchange, strTopic, ric);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// A missing Exchange or Topic attribute, a wrong cast or an index past the form
				// list lands here; subscriptions made for earlier nodes stay in effect.
				MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in LoadWorkSpaceForms. " + ex.StackTrace.ToString());
			}
		}

        public void LoadXML()
        {
            try
            {
                // Load replaces the DOM with the working file's contents; the root is cached
                // because every Save method appends under it.
                m_xmlDoc.Load(m_FileName);
                m_xmlRoot = m_xmlDoc.DocumentElement;
            }
            catch (Exception)			// If the file is not proper format for loading the xml then it will create a new xml file
            {
                try
                {
                    // Fallback for a missing or malformed working file: prepend a fresh root,
                    // write it out and reload, so m_xmlRoot still points at a usable root even
                    // though the stored layout is lost.
                    XmlNode pNode = m_xmlDoc.CreateElement("WorkspaceInformation"); //Main node of file
                    m_xmlDoc.PrependChild(pNode);
                    m_xmlDoc.Save(m_FileName);
                    m_xmlDoc.Load(m_FileName);
                    m_xmlRoot = m_xmlDoc.DocumentElement;
                }
                catch (Exception Ex)
                {
                    // If the fallback also fails, m_xmlRoot keeps whatever value it had before,
                    // possibly null, and the error is only logged.
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, " Error in LoadXML Forminfo  : " + Ex.Message);

                }
            }
        }
        
		/// <summary>
		/// Clears the whole DOM.
		/// </summary>
        public void ResetDoc()
        {
            // RemoveAll drops every child and attribute of the root but keeps the root element
            // itself, so Save methods called afterwards rebuild the document instead of adding to
            // the old entries.
            m_xmlRoot.RemoveAll();  
        }

		/// <summary>
		/// Saves the XML DOM in a file if bSave is set to true.
		/// </summary>
		/// <param name="bSave"></param>
        public void CloseFile(bool bSave)
        {
            try
            {
                // With bSave false nothing is written or encrypted and the DOM stays as it is.
                if (bSave)
                {
                    // The DOM is written to the working file, which is then reopened in append
                    // mode to add one line break at its end.
                    m_xmlDoc.Save(m_FileName);
                    StreamWriter sw;
                    sw = new StreamWriter(m_FileName, true);
                    sw.WriteLine();
                    sw.Close();
                   
                    // Encrypt copies every byte of the file but the last, so the line break
                    // written just above absorbs that cut and the XML text itself stays whole.
                    Encrypt();
                }
            }
            catch(Exception){}
        }

        /// <summary>
        /// Reads the plain working file, writes its DES-encrypted bytes over m_FileNameSave and
        /// deletes the working file; Decrypt must use the same key and IV to read it back.
        /// </summary>
        public void Encrypt()
        {
            FileStream stream = new FileStream(m_FileName, FileMode.Open, FileAccess.Read);
            // FileMode.Create replaces any earlier encrypted file completely.
            FileStream oFStream = new FileStream(m_FileNameSave, FileMode.Create, FileAccess.Write);
            DESCryptoServiceProvider myDES = (DESCryptoServiceProvider)DES.Create();
            // DES takes an 8-byte key and an 8-byte IV; the same literal serves as both here and
            // in Decrypt, and a literal of another length makes these setters throw, which
            // CloseFile's catch swallows.
            myDES.Key = System.Text.Encoding.ASCII.GetBytes("KEY_HERE");
            myDES.IV = System.Text.Encoding.ASCII.GetBytes("KEY_HERE");
            ICryptoTransform oEncryptor = myDES.CreateEncryptor();
            CryptoStream oCStream = new CryptoStream(oFStream, oEncryptor, CryptoStreamMode.Write);
            // The buffer is one byte shorter than the file, so a 100-byte working file gives 99
            // encrypted bytes before padding; an empty file makes the length -1 and the allocation
            // throw.
            byte[] temp = new byte[stream.Length - 1];
            stream.Read(temp, 0, temp.Length);
            oCStream.Write(temp, 0, temp.Length);
            // Closing the CryptoStream writes the final padded DES block; until then the encrypted
            // file is incomplete.
            oCStream.Close();
            stream.Close();
            oFStream.Close();
            // Deleting the plain copy leaves only the encrypted form on disk.
            File.Delete(m_FileName);
        }

        /// <summary>
        /// Decrypts the given file into the working file; if it is missing, an extensionless legacy
        /// file is tried, and otherwise a fresh root-only document is written. Errors are logged,
        /// not thrown, so LoadXML afterwards may meet an empty or partial file and fall back to a
        /// new root.
        /// </summary>
        public void Decrypt(string strFilename)
        {
            // Creating the writer truncates or creates the working file before the source has been
            // checked, so every branch below must close it.
            StreamWriter strmWtr = new StreamWriter(m_FileName);
            FileStream fsIn = null;
            try
            {
                DESCryptoServiceProvider myDES = (DESCryptoServiceProvider)DES.Create();
                myDES.Key = System.Text.Encoding.ASCII.GetBytes("KEY_HERE");
                myDES.IV = System.Text.Encoding.ASCII.GetBytes("KEY_HERE");

                // A decryptor built from the same key and IV that Encrypt uses.
                ICryptoTransform oEncryptor = myDES.CreateDecryptor();

                if (File.Exists(strFilename))
                {
                    FileStream stream = fsIn = new FileStream(strFilename, FileMode.Open, FileAccess.Read);
                    CryptoStream oCStream = new CryptoStream(stream, oEncryptor, CryptoStreamMode.Read);
                    // Reads the whole decrypted stream as text and writes it into the working
                    // file; a wrong key or a damaged file surfaces here as a
                    // CryptographicException and goes to the catch.
                    strmWtr.Write(new StreamReader(oCStream).ReadToEnd());
                    strmWtr.Close();
                    stream.Close();
                }
                else if (File.Exists(MdiTrading.AppPath + @"\WorkspaceDetails"))
                {

                    FileStream streamold = fsIn = new FileStream(MdiTrading.AppPath + @"\WorkspaceDetails", FileMode.Open, FileAccess.Read);
                    CryptoStream oCStream = new CryptoStream(streamold, oEncryptor, CryptoStreamMode.Read);
                    strmWtr.Write(new StreamReader(oCStream).ReadToEnd());
                    strmWtr.Close();
                    streamold.Close();
                }
                else
                {
                    // Nothing to decrypt: the empty working file is closed and deleted, and
                    // CreateStream writes a document holding only the root.
                    strmWtr.Close();
                    File.Delete(m_FileName);
                    CreateStream();
                }
            }
            catch (Exception ex)
            {
                // Both streams are closed on failure so the files are not left open for LoadXML
                // and the deletes that follow.
                strmWtr.Close();
                if (fsIn != null)
                    fsIn.Close();
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, " Error in Decrypt : " + ex.Message);
            }
        }

        /// <summary>
        /// Fills a_Tabindex from the Order attribute that saveTab writes, using each tab name as
        /// both key and value.
        /// </summary>
        public void GetTabindex(ref Dictionary<string, string> a_Tabindex)
        {
            try
            {
                string[] m_TabOrder = null;
                // Every OrderTab node is visited, and m_TabOrder ends up as the split of the last
                // one that has an Order attribute, so a later OrderTab overrides an earlier one
                // left in the DOM.
                XmlNodeList order = m_xmlDoc.SelectNodes("//OrderTab");
                foreach (XmlNode ws in order)
                {
                    if (ws.Attributes.GetNamedItem("Order") != null)
                    {
                        String strOrder = ws.Attributes.GetNamedItem("Order").Value;
                        m_TabOrder = strOrder.Split(',');
                    }
                }
                // saveTab ends every name with a comma, so the split has an empty last entry that
                // the bound Length - 2 skips; "Classic,Orders," splits into three parts and i runs
                // over 0 and 1 only.
                if (m_TabOrder != null)
                    for (int i = 0; i <= m_TabOrder.Length - 2; i++)
                    {
                        // A name already in the dictionary makes Add throw; the catch logs it, and
                        // names added before it stay.
                        a_Tabindex.Add(m_TabOrder[i], m_TabOrder[i]);
                    }
            }
            catch (Exception)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in getting Tabindex");
            }
        }
        /// <summary>
		/// Gets the WorkSpace names
		/// </summary>
		/// <param name="a_wrkSpcList"></param>
        public void GetAllWorkSpaces(ref Dictionary<string, string> a_wrkSpcList)
        {
            try
            {
                // "//Workspace" finds Workspace elements at any depth; Name and Style are
                // required, and a missing one throws into the catch.
                XmlNodeList listNode = m_xmlDoc.SelectNodes("//Workspace");
                foreach (XmlNode ws in listNode)
                {
                    string name = ws.Attributes.GetNamedItem("Name").Value;
                    string style = ws.Attributes.GetNamedItem("Style").Value;
                    // The entry is added and then removed for non-client users, so "My Portfolio"
                    // is listed only for clients.
                    a_wrkSpcList.Add(name, style);

                    if (name.Equals("My Portfolio") && !MdiTrading.UserDetails.m_bClient)
                    {
                        a_wrkSpcList.Remove(name);
                    }
                }
            }
            catch (Exception)
            {
                // A duplicate workspace name or a missing attribute clears the whole list, not
                // just the faulty entry, so the caller gets either every workspace or none.
                a_wrkSpcList.Clear();
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in getting workspace names..");
            }
        }

		/// <summary>
		/// Returns a list of worskpace form objects.
		/// </summary>
		/// <param name="pWrkSpc"></param>
		/// <param name="a_wrkSpcFormsList"></param>
		public void GetWorkSpaceForms(Workspace pWrkSpc, ref System.Collections.ArrayList a_wrkSpcFormsList)
		{
			try
			{
				// Produces one type string per typed View node of the workspace, in document
				// order; LoadWorkSpaceForms later walks the same nodes and uses each one's
				// position in this order as an index into m_wrkSpcForms.
				String wrkSpcName = pWrkSpc.m_wrkSpcName;
				XmlNodeList viewNode = m_xmlDoc.SelectNodes("/WorkspaceInformation/Workspace[@Name='" + wrkSpcName + "']/*");
				foreach (XmlNode pNode1 in viewNode)
				{
					// View nodes without a Type are skipped here and in LoadWorkSpaceForms alike,
					// which keeps both counts in step; Save writes such nodes for form names its
					// switch does not list.
					if (pNode1.Name == "View" && pNode1.Attributes.GetNamedItem("Type") != null)
					{
						string pType = pNode1.Attributes.GetNamedItem("Type").Value;
						if (pType != null)
						{
							string name = "";
							// Save numbers watches and charts, e.g. "Watch3" or "Chart2", so
							// longer types starting with those five letters are cut back to the
							// bare prefix; a type of exactly "Watch" keeps its name, and so does
							// "Announcements", which is longer but has another prefix.
							if (pType.Length > 5)
							{
								if (pType.Substring(0, 5) == "Watch")
								{
									name = pType.Substring(0, 5);
									pType = name;
								}
								else if (pType.Substring(0, 5) == "Chart")
								{
									name = pType.Substring(0, 5);
									pType = name;
								}
							}

							// A Chart view must carry the IndexChart attribute written by
							// SaveChart, and "True" turns the entry into "IndexChart"; a missing
							// attribute throws into the catch and the list ends with the entries
							// read before it.
							if (pType.Equals("Chart"))
							{
								bool IndexChart = bool.Parse(pNode1.Attributes.GetNamedItem("IndexChart").Value);
								if (IndexChart)
									pType = "IndexChart";
							}

							a_wrkSpcFormsList.Add(pType);
						}
					}
				}
			}
			catch (Exception)
			{
				// The list is not cleared here, so the caller gets whatever entries were added
				// before the failure.
				MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in Workspace FormNames Restoring..");
			}
		}

		/// <summary>
		/// Loads all the information of a WorkSpace form an XML file and assign them to Forms in a workspace 
		/// </summary>
		/// <param name="pWrkSpc"></param>
		/// <param name="a_wrkSpcForms"></param>
        public void LoadWorkSpaceForms(Workspace pWrkSpc, System.Collections.ArrayList a_wrkSpcForms)
        {
            // Applies a workspace's stored settings to its already built forms in three steps:
            // client mapping, workspace flags, then one pass over the View nodes.
            try
            {
                String clientCode = null;
                String wrkSpcName = pWrkSpc.m_wrkSpcName;
                // Optional Client node, which Save writes only from its general branch and only
                // when the workspace has customer info.
                XmlNode Pnode = m_xmlDoc.SelectSingleNode("/WorkspaceInformation/Workspace[@Name='" + wrkSpcName + "']/Client");

                if (Pnode != null)
                {
                    string product = "";
                    clientCode = Pnode.Attributes.GetNamedItem("ClientID").Value;
                    string ordType = Pnode.Attributes.GetNamedItem("OrdType").Value;

					product = Pnode.Attributes.GetNamedItem("Product").Value;
                    // A stored product of "MARGIN", in any case and with surrounding spaces, is
                    // loaded as "INTRADAY"; any other value passes through unchanged.
                    if (product.Trim().ToUpper().Equals("MARGIN"))
                        product = "INTRADAY";

                  // A client user may only be mapped to their own code: a workspace stored with
                  // another client code is logged and no customer info is set.
                  if (MdiTrading.UserDetails.m_bClient && !clientCode.Equals(MdiTrading.UserDetails.m_UserCode))
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Client mapping is blocked for " + MdiTrading.UserDetails.m_UserCode + " With Mapped Client :" + clientCode + " Workspace name : " + pWrkSpc.GetName());
                    }
                    else
                    {
                        CustomInfo clientInfo = new CustomInfo(clientCode, ordType, product);
                        pWrkSpc.setCustomerInfo(clientInfo);
                    }
                }

                // Visible and CustomWsp are required: bool.Parse on a missing one throws and the
                // catch abandons the whole load, views included. The other flags default to false
                // when absent.
                XmlNode pNode2 = m_xmlDoc.SelectSingleNode("/WorkspaceInformation/Workspace[@Name='" + wrkSpcName + "']");
                if (pNode2 != null)
                {
                    bool TSEColumn = false;
                    bool BSEColumn = false;
                    bool NSEColumn = false;
                    bool NSX = false;
                    bool bVisibleInTab = bool.Parse(pNode2.Attributes.GetNamedItem("Visible").Value);
                    bool bCustomWsp = bool.Parse(pNode2.Attributes.GetNamedItem("CustomWsp").Value);
                    if (pNode2.Attributes.GetNamedItem("CustomIndex") != null)
                        BSEColumn = bool.Parse(pNode2.Attributes.GetNamedItem("CustomIndex").Value);
					if (pNode2.Attributes.GetNamedItem("CustomMF") != null)
						NSEColumn = bool.Parse(pNode2.Attributes.GetNamedItem("CustomMF").Value);
                    
                    if (pNode2.Attributes.GetNamedItem("CustomMyPortfolio") != null)
                        TSEColumn = bool.Parse(pNode2.Attributes.GetNamedItem("CustomMyPortfolio").Value);
                    
                    if (pNode2.Attributes.GetNamedItem("ResearchWsp") != null)
                        NSX = bool.Parse(pNode2.Attributes.GetNamedItem("ResearchWsp").Value);

                    

                    // Each attribute lands in the field Save read it from: CustomIndex in
                    // m_bCustomIndex, CustomMF in m_bCustomMF, CustomMyPortfolio in
                    // m_bMyPortfolioWsp and ResearchWsp in m_Researchwsp.
                    pWrkSpc.m_bVisibleInTab = bVisibleInTab;
                    pWrkSpc.m_bCustomWsp = bCustomWsp;
                    pWrkSpc.m_bCustomIndex = BSEColumn;
                    pWrkSpc.m_bCustomMF = NSEColumn;
                    pWrkSpc.m_bMyPortfolioWsp = TSEColumn;
                    pWrkSpc.m_Researchwsp = NSX;

                    // These string settings and the blank column count are only overwritten when
                    // present, so the workspace keeps its current values for files saved without
                    // them.
                    if (pNode2.Attributes.GetNamedItem("CustomExchange") != null)
                    {
                        pWrkSpc.m_bVenue = pNode2.Attributes.GetNamedItem("CustomExchange").Value.ToString();
                    }
                    if (pNode2.Attributes.GetNamedItem("CustomIndexName") != null)
                    {
                        pWrkSpc.m_bIndex = pNode2.Attributes.GetNamedItem("CustomIndexName").Value.ToString();
                    }
					if (pNode2.Attributes.GetNamedItem("BlankColumnCount") != null)
					{
						// Convert.ToInt32 throws on a non-numeric count, which ends the load in
						// the catch.
						pWrkSpc.BlankColumnCount = Convert.ToInt32(pNode2.Attributes.GetNamedItem("BlankColumnCount").Value);
					}
                }

                // formCount is the position among typed View nodes, matching the list
                // GetWorkSpaceForms built, and indexes m_wrkSpcForms; it advances for every typed
                // view, including Index and Announcements, which use the workspace's own dedicated
                // forms instead.
                int formCount = 0;
                XmlNodeList viewNode = m_xmlDoc.SelectNodes("/WorkspaceInformation/Workspace[@Name='" + wrkSpcName + "']/*");
                foreach (XmlNode pNode1 in viewNode)
                {
                    if (pNode1.Name == "View" && pNode1.Attributes.GetNamedItem("Type") != null)
                    {
                        string pType = pNode1.Attributes.GetNamedItem("Type").Value;
                        string name = "";
                        // Same prefix trimming as GetWorkSpaceForms, so "Watch2" and "Chart1"
                        // reach the Watch and Chart cases; index charts also take the Chart case
                        // since no IndexChart check is made here.
                        if (pType.Length > 5)
                        {
                            if (pType.Substring(0, 5) == "Watch")
                            {
                                name = pType.Substring(0, 5);
                                pType = name;
                            }
                            else if (pType.Substring(0, 5) == "Chart")
                            {
                                name = pType.Substring(0, 5);
                                pType = name;
                            }
                        }

						switch (pType)
                        {
                            case "Watch": // type has view number
                                // The form at this position must be a Watch; any other type throws
                                // InvalidCastException into the catch and later views stay
                                // unloaded.
                                Watch frmWatch = (Watch)pWrkSpc.m_wrkSpcForms[formCount];
                                LoadWatch(wrkSpcName, ref frmWatch, pNode1);
                                break;

                            case "Index":
                                string strExchangeIndex = pNode1.Attributes.GetNamedItem("Exchange").Value;
                                pWrkSpc.m_frmIndex.SetExchange(strExchangeIndex);
                                Index frmIndex = pWrkSpc.m_frmIndex;
                                // Index rows are gathered into a new dictionary keyed by IndexKey
                                // and handed to the workspace; the Index form itself only receives
                                // the exchange here.
                                Dictionary<int, CiRecord> IndexRec = new Dictionary<int, CiRecord>();
                                LoadIndex(wrkSpcName, ref IndexRec, pNode1);
                                pWrkSpc.SetSaveIndexRec(IndexRec);
                                break;

                            case "Announcements":
                                string m_strAnnExchange = pNode1.Attributes.GetNamedItem("Exchange").Value;
                                pWrkSpc.m_frmAnnouncements.SetExchange(m_strAnnExchange);
                                break;

                            case "Multiview":
                                // Multiview and Market Map always use the workspace's first form,
                                // whatever formCount is.
                                LoadMultiViewSymbols(pWrkSpc, pNode1);
                                break;
                                
                            case "Market Map":
                                LoadMarketMapSymbols(pWrkSpc, pNode1);
                                break;

                            case "Chart":
                                Chart frmChart = (Chart)pWrkSpc.m_wrkSpcForms[formCount];
                                LoadChart(wrkSpcName, ref frmChart, pNode1);
                                break;

                            case "PositionForm":
                            case "PositionFormOld":
                                // The global IsOldPositionForm switch, not the stored type,
                                // decides which form class is expected, so either stored name
                                // works under either setting.
                                if (MdiTrading.IsOldPositionForm)
                                {
                                    PositionFormOld frmPosOld = (PositionFormOld)pWrkSpc.m_wrkSpcForms[formCount];
                                    // The client code comes from the Client node read above;
                                    // without one the position form keeps its current client.
                                    if (clientCode != null)
                                        frmPosOld.setclient(clientCode);
                                }
                                else
                                {
                                    PositionForm frmPos = (PositionForm)pWrkSpc.m_wrkSpcForms[formCount];
                                    if (clientCode != null)
                                        frmPos.setclient(clientCode);
                                }
                                break;
                        }
                        formCount++;
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception stops the remaining views; settings applied before it stay in
                // place.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in LoadWorkSpaceForms ." + ex.StackTrace.ToString());
            }

        }

		/// <summary>
		/// Collects one CiRecord per Row under the view node into the dictionary, keyed by the
		/// IndexKey that SaveIndex wrote.
		/// </summary>
		public void LoadIndex(string strWrkSpcName, ref Dictionary<int, CiRecord> m_arDispRecs, XmlNode xNode)
		{
			XmlNodeList rows = xNode.SelectNodes(".//Row");

			foreach (XmlNode pNode in rows)
			{
				CiRecord pRec = new CiRecord();
				pRec.p_Exchange = pNode.Attributes.GetNamedItem("Exchange").Value;
				pRec.p_strName = pNode.Attributes.GetNamedItem("Index").Value;
				// int.Parse throws on a missing or non-numeric key and a repeated key makes Add
				// throw; neither is caught here, so LoadWorkSpaceForms' catch ends its load.
				pRec.p_Key = int.Parse(pNode.Attributes.GetNamedItem("IndexKey").Value);

				XmlNode xNod = pNode.Attributes.GetNamedItem("IsSecurity");
				// Rows flagged IsSecurity with exactly "True" are left out; a missing flag or any
				// other spelling keeps the row.
				if ((xNod == null) || (xNod.Value != "True"))//Inorder to not load the value in INdex from Atcion Watch in Workspace
					m_arDispRecs.Add(pRec.p_Key, pRec);
			}
		}

		/// <summary>
		/// Loads the symbols and the help data for a classic watch.
		/// </summary>
		/// <param name="strWrkSpcName"></param>
		/// <param name="frmWatch"></param>
		/// <param name="xNode"></param>
		public void LoadWatch(string strWrkSpcName, ref Watch frmWatch, XmlNode xNode)
		{
			// Rebuilds a watch in stages: symbol rows, column visibility and width, background
			// image, colors and fonts, handing all of it to the form, then the sector name. Each
			// stage has its own catch, so a fault in one is logged and the others still run.
			Dictionary<string, bool> colVisibility = new Dictionary<string, bool>();
			List<CiRecord> m_arDispRecs = new List<CiRecord>();
			Dictionary<string, int> colWidth = new Dictionary<string, int>();
			XmlNodeList rows = xNode.SelectNodes(".//Row");
			CiRecord pRec = null;

			foreach (XmlNode pNode in rows)
			{
				string strExchange = pNode.Attributes.GetNamedItem("Exchange").Value;
				// Rows for exchanges not enabled in this session are dropped silently, while a row
				// with an empty exchange is kept.
				if (MdiTrading.CurrentExchanges.ContainsKey(strExchange) || (strExchange == ""))
				{
					try
					{
						pRec = new CiRecord();
						pRec.p_Exchange = strExchange;

						// These attributes are required; a missing one throws, the catch logs the
						// row and it is not added, while the other rows still load.
						pRec.p_strName = pNode.Attributes.GetNamedItem("Name").Value;
						string strSeries = pNode.Attributes.GetNamedItem("Series").Value;
						pRec.p_strSeries = strSeries;
						
						pRec.p_SetAlert = bool.Parse(pNode.Attributes.GetNamedItem("Set").Value);
						pRec.p_researchMsg = pNode.Attributes.GetNamedItem("ResearchMessage").Value.ToString();
						pRec.p_buySell = pNode.Attributes.GetNamedItem("BuyOrSell").Value.ToString();
						pRec.p_ValidUpto = pNode.Attributes.GetNamedItem("MsgSymbolExpiry").Value.ToString();

                        pRec.p_TrendImage = pNode.Attributes.GetNamedItem("TrendImage").Value.ToString();
                        // BlankRow and Ric are optional and leave the record's defaults when
                        // absent, so files written without them still load.
                        if(pNode.Attributes.GetNamedItem("BlankRow")!=null)
                            pRec.p_AddBlankRow = bool.Parse(pNode.Attributes.GetNamedItem("BlankRow").Value);


						if (pNode.Attributes.GetNamedItem("Ric") != null)
						{
							pRec.p_RIC = pNode.Attributes.GetNamedItem("Ric").Value.ToString();
						}

						if (pRec.p_SetAlert)
						{
							// The alert end date falls back to today when the attribute is missing
							// or empty.
							if (pNode.Attributes.GetNamedItem("AlertToDate") != null)
							{
								if (!pNode.Attributes.GetNamedItem("AlertToDate").Value.Equals(""))
									pRec.p_SetAlertToDate = pNode.Attributes.GetNamedItem("AlertToDate").Value;
								else
									pRec.p_SetAlertToDate = System.DateTime.Now.Date.ToString();
							}
							else
								pRec.p_SetAlertToDate = System.DateTime.Now.Date.ToString();

							// An alert stays while its end date is today or later: an end date of
							// tomorrow compares as 1 and today as 0, while yesterday compares as
							// -1, which switches the alert off and resets the date to today. A
							// date the current culture cannot parse throws and drops the row.
							DateTime dt = Convert.ToDateTime(pRec.p_SetAlertToDate);
							if (System.DateTime.Compare(dt.Date, System.DateTime.Now.Date) >= 0)
							{
								// A kept alert always loads with p_ShowAlert false, whatever
								// ShowAlert SaveWatch wrote; Alert, AlertFid, AlertTime and Value
								// are then required.
								pRec.p_ShowAlert = false;
								pRec.p_Alert = pNode.Attributes.GetNamedItem("Alert").Value;
								pRec.p_AlertField = int.Parse(pNode.Attributes.GetNamedItem("AlertFid").Value);
								pRec.p_AlertTime = pNode.Attributes.GetNamedItem("AlertTime").Value;
								pRec.p_AlertValue = double.Parse(pNode.Attributes.GetNamedItem("Value").Value);
							}
							else
							{
								pRec.p_SetAlert = false;
								pRec.p_SetAlertToDate = System.DateTime.Now.Date.ToString();
							}
						}
						// These are required for every row, with or without an alert; only
						// ScripCode below is optional.
						pRec.p_SetComments = bool.Parse(pNode.Attributes.GetNamedItem("ShowComments").Value);
						pRec.p_instType = pNode.Attributes.GetNamedItem("InstType").Value;
						pRec.p_strikePrice = pNode.Attributes.GetNamedItem("Strike").Value;
						pRec.p_expDate = pNode.Attributes.GetNamedItem("Expiry").Value;
						pRec.p_optType = pNode.Attributes.GetNamedItem("OptType").Value;
						if (pNode.Attributes.GetNamedItem("ScripCode") != null)
						{
							pRec.p_strScripcode = pNode.Attributes.GetNamedItem("ScripCode").Value;
						}
						// Only rows that parsed completely reach the list given to the form.
						m_arDispRecs.Add(pRec);
					}
					catch
					{
						MdiTrading.pLogger.WriteLine(Logging.LogType.Error, " Error reading record : " + pRec.p_strName + " of WorkSpace : " + strWrkSpcName);
					}
				}
			}
			try
			{
				// Each Column gives a name, visibility and width, stored under the same name in
				// both dictionaries; a repeated name makes Add throw, which ends column loading
				// but keeps the columns read before it.
				rows = xNode.SelectNodes(".//Column");
				foreach (XmlNode pNode in rows)
				{
					string strName = pNode.Attributes.GetNamedItem("Name").Value;
					bool bVisible = bool.Parse(pNode.Attributes.GetNamedItem("Visible").Value);
					int intWidth = int.Parse(pNode.Attributes.GetNamedItem("Width").Value);
					colVisibility.Add(strName, bVisible);
					colWidth.Add(strName, intWidth);
				}
			}
			catch
			{
				MdiTrading.pLogger.WriteLine(Logging.LogType.Error, " Error in Watch Column settings of WorkSpace : " + strWrkSpcName);
			}

			string strBkgrndImage="";
			try
			{
				// Read before ColorFont because SetColorFont takes the image as an argument; it
				// stays an empty string when no BackGroundImage node exists.
				XmlNode bkgrndNode = xNode.SelectSingleNode(".//BackGroundImage");
				if (bkgrndNode != null)
				{
					strBkgrndImage = bkgrndNode.Attributes.GetNamedItem("Image").Value;
				}
			}
			catch
			{
				MdiTrading.pLogger.WriteLine(Logging.LogType.Error, " Error in Watch Column settings of WorkSpace : " + strWrkSpcName);
			}
			try
			{
				// Every ColorFont attribute except GridSelRowClr is required; a missing one skips
				// colors and fonts entirely and the form keeps its own. GridSelRowClr stays null
				// when absent.
				XmlNode clrNode = xNode.SelectSingleNode(".//ColorFont");
				if (clrNode != null)
				{
					String SelCellBackColor = null;
					
					String headColor = clrNode.Attributes.GetNamedItem("HeadColor").Value;

					String headFont = clrNode.Attributes.GetNamedItem("HeadFont").Value;
					String headFontColor = clrNode.Attributes.GetNamedItem("HeadFontColor").Value;

					String font = clrNode.Attributes.GetNamedItem("Font").Value; ;
					String fontColor = clrNode.Attributes.GetNamedItem("FontColor").Value;

					String backColor = clrNode.Attributes.GetNamedItem("BackColor").Value;
					String backColorAlternate = clrNode.Attributes.GetNamedItem("BackColorAlternate").Value;
					String strBackColorBkg = clrNode.Attributes.GetNamedItem("GridBackColor").Value;
					XmlNode xNewnode = null;
					xNewnode = clrNode.Attributes.GetNamedItem("GridSelRowClr");
					if (xNewnode != null)
					{
						SelCellBackColor = clrNode.Attributes.GetNamedItem("GridSelRowClr").Value;
					}
					String strGridCellCheck = clrNode.Attributes.GetNamedItem("GridCellCheck").Value;

					String strIsClassic = clrNode.Attributes.GetNamedItem("IsClassic").Value;
					String sheetBorder = clrNode.Attributes.GetNamedItem("SheetBorder").Value;

					// b_isClassic is set before SetColorFont is called.
					frmWatch.b_isClassic = bool.Parse(strIsClassic);
					frmWatch.SetColorFont(headColor, backColor, backColorAlternate, headFont, font, fontColor, headFontColor, strBackColorBkg, strGridCellCheck, SelCellBackColor, strBkgrndImage, sheetBorder);
				}
			}
			catch
			{
				MdiTrading.pLogger.WriteLine(Logging.LogType.Error, " Error in Watch Column Color and Font of WorkSpace : " + strWrkSpcName);
			}

			try
			{
				// The rows go in first, then column visibility is applied and recorded, then
				// widths are recorded and applied; a throw in any call skips the calls after it.
				frmWatch.SetSaveSymbolsRec(m_arDispRecs);
				frmWatch.LoadColumnDetails(colVisibility);
				frmWatch.SetSavedColumns(colVisibility);
				frmWatch.SetSavedColumnsWidth(colWidth);
				frmWatch.RestoreWidth(colWidth);
			}
			catch
			{
				MdiTrading.pLogger.WriteLine(Logging.LogType.Error, " Error in Load and restore width of WorkSpace : " + strWrkSpcName);
			}

			try
			{
                string strName = null;
				// Only a workspace named exactly "Sector" restores a sector, read from the Sector
				// attribute SaveWatch puts on the View node; the toolstrip name is refreshed after
				// it.
				if (strWrkSpcName.Equals("Sector"))
				{
					strName = xNode.Attributes.GetNamedItem("Sector").Value;
                    frmWatch.SetGetSector = strName;
                    frmWatch.SetToolstripName();
				}
			}
			catch
			{
				MdiTrading.pLogger.WriteLine(Logging.LogType.Error, " Error in Sector Watch of WorkSpace : " + strWrkSpcName);
			}
		}

		/// <summary>
		/// Reads every Symbol node under the view into a SelectedSymbol and hands the whole list to
		/// the workspace's first form, which must be a MultiSubWatches.
		/// </summary>
		public void LoadMultiViewSymbols(Workspace pWrkSpc, XmlNode xViewNode)
		{
			String wrkSpcName = pWrkSpc.GetName();
			MultiSubWatches multiSubWatchFrm = (MultiSubWatches)pWrkSpc.m_wrkSpcForms[0];
			// 9 is only the initial capacity, so more Symbol nodes still fit; a missing attribute
			// throws to LoadWorkSpaceForms' catch.
			List<SelectedSymbol> arrSelSymbol = new List<SelectedSymbol>(9);
			XmlNodeList symbolNodes = xViewNode.SelectNodes(".//Symbol");
			foreach (XmlNode node in symbolNodes)
			{
				SelectedSymbol selSymbol = new SelectedSymbol();
				selSymbol.strSymbol = node.Attributes.GetNamedItem("Name").Value;
				selSymbol.strExchange = node.Attributes.GetNamedItem("Exchange").Value;
				selSymbol.strSeries = node.Attributes.GetNamedItem("Series").Value;
				selSymbol.strInstType = node.Attributes.GetNamedItem("InstType").Value;
				selSymbol.strStrike = node.Attributes.GetNamedItem("Strike").Value;
				selSymbol.strExpDate = node.Attributes.GetNamedItem("Expiry").Value;
				selSymbol.strOptType = node.Attributes.GetNamedItem("OptType").Value;
				arrSelSymbol.Add(selSymbol);
			}
			multiSubWatchFrm.SetSymbolsMultiWatch(arrSelSymbol);
		}
        
        /// <summary>
        /// Same reading as LoadMultiViewSymbols, for a first form that must be a MultiMarketMap.
        /// </summary>
        public void LoadMarketMapSymbols(Workspace pWrkSpc, XmlNode xViewNode)
        {
            String wrkSpcName = pWrkSpc.GetName();
            MultiMarketMap multiSubWatchFrm = (MultiMarketMap)pWrkSpc.m_wrkSpcForms[0];
            // 36 is only the initial capacity; the list grows for more symbols.
            List<SelectedSymbol> arrSelSymbol = new List<SelectedSymbol>(36);
            XmlNodeList symbolNodes = xViewNode.SelectNodes(".//Symbol");
            foreach (XmlNode node in symbolNodes)
            {
                SelectedSymbol selSymbol = new SelectedSymbol();
                selSymbol.strSymbol = node.Attributes.GetNamedItem("Name").Value;
                selSymbol.strExchange = node.Attributes.GetNamedItem("Exchange").Value;
                selSymbol.strSeries = node.Attributes.GetNamedItem("Series").Value;
                selSymbol.strInstType = node.Attributes.GetNamedItem("InstType").Value;
                selSymbol.strStrike = node.Attributes.GetNamedItem("Strike").Value;
                selSymbol.strExpDate = node.Attributes.GetNamedItem("Expiry").Value;
                selSymbol.strOptType = node.Attributes.GetNamedItem("OptType").Value;
                arrSelSymbol.Add(selSymbol);
            }
            multiSubWatchFrm.SetSymbolsMultiWatch(arrSelSymbol);
        }

		/// <summary>
		/// Loads the symbols and other details for the ticker
		/// </summary>
		/// <param name="TickerFrm"></param>
		/// <returns></returns>
		public bool LoadTicker(ref TickerForm TickerFrm)
		{
			// Uses the first Ticker node under the root and returns its Visible flag, also set on
			// the form, or false when there is none. Only enabled exchanges pass, so rows with an
			// empty exchange are dropped, unlike in LoadWatch. A missing attribute throws straight
			// to the caller.
			XmlNode pNode1 = m_xmlDoc.SelectSingleNode("/WorkspaceInformation/Ticker");
			if (pNode1 != null)
			{
				bool bVisible = false;
				bVisible = bool.Parse(pNode1.Attributes.GetNamedItem("Visible").Value);

				TickerFrm.bVisible = bVisible;
				XmlNodeList rows = pNode1.SelectNodes(".//Row");

				foreach (XmlNode pNode2 in rows)
				{
					string strExchange = pNode2.Attributes.GetNamedItem("Exchange").Value;
						if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
						{
							SelectedSymbol pSel = new SelectedSymbol();
							pSel.strExchange = strExchange;
							pSel.strInstType = pNode2.Attributes.GetNamedItem("InstType").Value;
							pSel.strSymbol = pNode2.Attributes.GetNamedItem("Name").Value;
							pSel.strExpDate = pNode2.Attributes.GetNamedItem("Expiry").Value;
							pSel.strStrike = pNode2.Attributes.GetNamedItem("Strike").Value;
							pSel.strOptType = pNode2.Attributes.GetNamedItem("OptType").Value;
							pSel.strSeries = pNode2.Attributes.GetNamedItem("Series").Value;
							TickerFrm.AddTickerObject(pSel);

						}
				}
				return bVisible;
			}
			else
				return false;

		
		}
        /// <summary>
        /// Same as LoadTicker for the SpotTicker node that SaveSpotTicker writes.
        /// </summary>
        public bool LoadSpotTicker(ref SpotTicker TickerFrm)
        {
            XmlNode pNode1 = m_xmlDoc.SelectSingleNode("/WorkspaceInformation/SpotTicker");
            if (pNode1 != null)
            {
                bool bVisible = false;
                bVisible = bool.Parse(pNode1.Attributes.GetNamedItem("Visible").Value);

                TickerFrm.bVisible = bVisible;
                XmlNodeList rows = pNode1.SelectNodes(".//Row");

                foreach (XmlNode pNode2 in rows)
                {
                    string strExchange = pNode2.Attributes.GetNamedItem("Exchange").Value;
                    if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                    {
                        SelectedSymbol pSel = new SelectedSymbol();
                        pSel.strExchange = strExchange;
                        pSel.strInstType = pNode2.Attributes.GetNamedItem("InstType").Value;
                        pSel.strSymbol = pNode2.Attributes.GetNamedItem("Name").Value;
                        pSel.strExpDate = pNode2.Attributes.GetNamedItem("Expiry").Value;
                        pSel.strStrike = pNode2.Attributes.GetNamedItem("Strike").Value;
                        pSel.strOptType = pNode2.Attributes.GetNamedItem("OptType").Value;
                        pSel.strSeries = pNode2.Attributes.GetNamedItem("Series").Value;
                        TickerFrm.AddTickerObject(pSel);

                    }
                }
                return bVisible;
            }
            else
                return false;


        }

		/// <summary>
		/// Reads the Index node written by the public SaveIndex: head and title flags through the
		/// ref parameters, and Name and Exchange of each row for enabled exchanges. Any failure
		/// returns false, but flags and rows set before it stay.
		/// </summary>
		public bool LoadPopupIndex(ref List<SelectedSymbol> a_lstSymbol, ref bool b_Head, ref bool b_Title)
		{
			XmlNode xNode = m_xmlDoc.SelectSingleNode("/WorkspaceInformation/Index");
			try
			{
				if (xNode != null)
				{
					bool bVisible = false;
					bVisible = bool.Parse(xNode.Attributes.GetNamedItem("Visible").Value);
					b_Head = bool.Parse(xNode.Attributes.GetNamedItem("VisibleHead").Value);
					b_Title = bool.Parse(xNode.Attributes.GetNamedItem("VisibleTitle").Value);

					XmlNodeList rows = xNode.SelectNodes(".//Row");

					foreach (XmlNode pNode2 in rows)
					{
						string strExchange = pNode2.Attributes.GetNamedItem("Exchange").Value;

						if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
						{
							SelectedSymbol pSel = new SelectedSymbol();
							pSel.strExchange = strExchange;
							pSel.strSymbol = pNode2.Attributes.GetNamedItem("Name").Value;
							a_lstSymbol.Add(pSel);
						}
					}
					// The node's Visible flag is the result; false is returned when the node is
					// missing.
					return bVisible;
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Same as LoadPopupIndex for the Asset node that SaveAsset writes, whose rows also carry
		/// InstType.
		/// </summary>
		public bool LoadAsset(ref List<SelectedSymbol> a_lstSymbol, ref bool b_Head, ref bool b_Title)
		{
			XmlNode xNode = m_xmlDoc.SelectSingleNode("/WorkspaceInformation/Asset");
			try
			{
				if (xNode != null)
				{
					bool bVisible = false;
					bVisible = bool.Parse(xNode.Attributes.GetNamedItem("Visible").Value);
					b_Head = bool.Parse(xNode.Attributes.GetNamedItem("VisibleHead").Value);
					b_Title = bool.Parse(xNode.Attributes.GetNamedItem("VisibleTitle").Value);

					XmlNodeList rows = xNode.SelectNodes(".//Row");

					foreach (XmlNode pNode2 in rows)
					{
						string strExchange = pNode2.Attributes.GetNamedItem("Exchange").Value;

						if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
						{
							SelectedSymbol pSel = new SelectedSymbol();
							pSel.strExchange = strExchange;
							pSel.strSymbol = pNode2.Attributes.GetNamedItem("Name").Value;
							pSel.strInstType = pNode2.Attributes.GetNamedItem("InstType").Value;
							a_lstSymbol.Add(pSel);
						}
					}
					return bVisible;
				}
			}
			catch
			{
			}
			return false;
		}

        /// <summary>
        /// Writes the tab order as one comma-terminated string in the dictionary's key order,
        /// ignoring the values; tabs Classic, Orders and Graph give "Classic,Orders," since Graph
        /// is skipped. Each call appends another OrderTab node, and GetTabindex uses the last one.
        /// </summary>
        public void saveTab(Dictionary<string, int> a_tab)
        {
            string tabOrder = "";
            XmlElement pNode1 = m_xmlDoc.CreateElement("OrderTab");
            foreach (string key in a_tab.Keys)
            {
                // TopRankings tabs are matched by prefix, every other skipped name exactly.
                if (key.Equals("Graph") || key.Equals("Advanced Graph") || key.Equals("MarketRoundup") || key.Equals("Customer Care") || key.Equals("Fund Transfer") || key.Equals("IPO Request") || key.StartsWith("TopRankings") || key.Equals("Symbol View") || key.Equals("Start Page") || key.Equals("Batch Order") || key.Equals("Company Profile") || key.Equals("Technical Analysis") || key.Equals("World Indices") || key.Equals("Fund Withdrawal"))
                {
                    continue;
                }
                tabOrder += key + ",";
            }
            pNode1.SetAttribute("Order", tabOrder);
            m_xmlRoot.AppendChild(pNode1);
            // Only the plain working file is rewritten; the encrypted store changes when
            // CloseFile(true) runs.
            m_xmlDoc.Save(m_FileName);
        }
		/// <summary>
		/// Saves the entire workspace to the XML Doc
		/// </summary>
		/// <param name="pWrkSpc"></param>
		public void Save(Workspace pWrkSpc)
		{
            // Workspaces with these fixed names, and conditional workspaces, are not stored at
            // all.
            if (pWrkSpc.GetName().Equals("Graph") || pWrkSpc.GetName().Equals("Advanced Graph") || pWrkSpc.GetName().Equals("MarketRoundup") || pWrkSpc.GetName().Equals("Customer Care") || pWrkSpc.GetName().Equals("Fund Transfer") || pWrkSpc.GetName().Equals("IPO Request") || pWrkSpc.GetName().Equals("TopRankings") || pWrkSpc.GetName().Equals("Symbol View") || pWrkSpc.GetName().Equals("Start Page") || pWrkSpc.GetName().Equals("Batch Order") || pWrkSpc.GetName().Equals("Company Profile") || pWrkSpc.GetName().Equals("Technical Analysis") || pWrkSpc.GetName().Equals("World Indices")||pWrkSpc.m_bConditional ||pWrkSpc.GetName().Equals("Fund Withdrawal"))
			{
				return;
			}
	        // One Workspace element per call, appended to the root at the end; saving the same
	        // workspace twice leaves two elements, and the name-based queries of the load methods
	        // then find both.
	        XmlElement pNode1 = m_xmlDoc.CreateElement("Workspace");
            pNode1.SetAttribute("Name", pWrkSpc.GetName());
            pNode1.SetAttribute("Style", pWrkSpc.GetStyle().ToString());
            // Visible records whether the MDI form currently has a tab for the workspace;
            // LoadWorkSpaceForms reads it back into m_bVisibleInTab.
            pNode1.SetAttribute("Visible", m_frmMdi.ExistsTab(pWrkSpc.GetName()).ToString());
            pNode1.SetAttribute("CustomWsp", pWrkSpc.m_bCustomWsp.ToString());
            pNode1.SetAttribute("CustomIndex", pWrkSpc.m_bCustomIndex.ToString());
            // These two string settings come back through CustomExchange and CustomIndexName in
            // LoadWorkSpaceForms.
            pNode1.SetAttribute("CustomExchange", pWrkSpc.m_bVenue.ToString());
            pNode1.SetAttribute("CustomIndexName", pWrkSpc.m_bIndex.ToString());
            pNode1.SetAttribute("CustomMF", pWrkSpc.m_bCustomMF.ToString());
            pNode1.SetAttribute("CustomMyPortfolio", pWrkSpc.m_bMyPortfolioWsp.ToString());
            pNode1.SetAttribute("ResearchWsp", pWrkSpc.m_Researchwsp.ToString());
			// BlankColumnCount comes from the first form named "Watch" only; a workspace without
			// one omits it and keeps its current count on load.
			foreach (Form frm in pWrkSpc.m_wrkSpcForms)
			{
				if (frm.Name == "Watch")
				{
					Watch frmWatch = (Watch)frm;
					pNode1.SetAttribute("BlankColumnCount", frmWatch.BlankColumnCount.ToString());
					break;
				}
			}
            
            // This is a separate if, so a workspace named "MultiView" also reaches the final else
            // below and its forms are written as View nodes after the Multiview node; null entries
            // in the symbol list are skipped.
            if (pWrkSpc.GetName().Equals("MultiView"))
            {
                XmlElement viewNode = m_xmlDoc.CreateElement("View");
                viewNode.SetAttribute("Type", "Multiview");
                MultiSubWatches frmMultiView = (MultiSubWatches)pWrkSpc.m_wrkSpcForms[0];

                foreach (SelectedSymbol selSymbol in frmMultiView.GetSymbolsMultiWatch())
                {
                    if (selSymbol != null)
                    {
                        XmlElement symbolNode = m_xmlDoc.CreateElement("Symbol");
                        symbolNode.SetAttribute("Name", selSymbol.strSymbol);
                        symbolNode.SetAttribute("Exchange", selSymbol.strExchange);
                        symbolNode.SetAttribute("Series", selSymbol.strSeries);
                        symbolNode.SetAttribute("InstType", selSymbol.strInstType);
                        symbolNode.SetAttribute("Strike", selSymbol.strStrike);
                        symbolNode.SetAttribute("Expiry", selSymbol.strExpDate);
                        symbolNode.SetAttribute("OptType", selSymbol.strOptType);
                        viewNode.AppendChild(symbolNode);
                    }
                }
                pNode1.AppendChild(viewNode);
            }
            // Market Map, ActionWatch and the general case below exclude each other.
            if (pWrkSpc.GetName().Equals("Market Map"))
            {
                XmlElement viewNode = m_xmlDoc.CreateElement("View");
                viewNode.SetAttribute("Type", "Market Map");
                MultiMarketMap frmMultiView = (MultiMarketMap)pWrkSpc.m_wrkSpcForms[0];

                foreach (SelectedSymbol selSymbol in frmMultiView.GetSymbolsMultiWatch())
                {
                    if (selSymbol != null)
                    {
                        XmlElement symbolNode = m_xmlDoc.CreateElement("Symbol");
                        symbolNode.SetAttribute("Name", selSymbol.strSymbol);
                        symbolNode.SetAttribute("Exchange", selSymbol.strExchange);
                        symbolNode.SetAttribute("Series", selSymbol.strSeries);
                        symbolNode.SetAttribute("InstType", selSymbol.strInstType);
                        symbolNode.SetAttribute("Strike", selSymbol.strStrike);
                        symbolNode.SetAttribute("Expiry", selSymbol.strExpDate);
                        symbolNode.SetAttribute("OptType", selSymbol.strOptType);
                        viewNode.AppendChild(symbolNode);
                    }
                }
                pNode1.AppendChild(viewNode);
            }
			else if (pWrkSpc.GetName().Equals("ActionWatch"))
			{
				// ActionWatch stores only exchange and topic per form, in form order;
				// loadactiontopic replays them by position.
				XmlElement viewNode = m_xmlDoc.CreateElement("Actionwatch");
				foreach (Form frm in pWrkSpc.m_wrkSpcForms)
				{
					Watch pWatch = (Watch)frm;
					XmlElement viewNodeAction = m_xmlDoc.CreateElement("DETAILS");
					viewNodeAction.SetAttribute("Exchange", pWatch.exchange);
					viewNodeAction.SetAttribute("Topic", pWatch.topic);
					viewNode.AppendChild(viewNodeAction);
				}
				pNode1.AppendChild(viewNode);

			}
			else
			{
				// Numbering starts at 1, so the first watch is "Watch1"; it advances for every
				// form, known or not, so numbers can skip. Loads strip the numbers and rely only
				// on order.
				int formCount = 1;
				foreach (Form frm in pWrkSpc.m_wrkSpcForms)
				{
					try
					{
						// A View element is appended for every form that saves without error;
						// forms the switch does not list get one with no Type, which the load
						// methods skip.
						XmlElement viewNode = m_xmlDoc.CreateElement("View");
						switch (frm.Name)
						{
							case "Watch":
								SaveWatch(viewNode, frm, pWrkSpc, formCount);
								break;

							case "Index":
								viewNode.SetAttribute("Type", "Index");
								Index frmIndex = (Index)frm;
								viewNode.SetAttribute("Exchange", frmIndex.GetExchange());
								SaveIndex(viewNode, frm, pWrkSpc);
								break;

							case "Announcements":
								viewNode.SetAttribute("Type", "Announcements");
								Announcements frmAnnouncement = (Announcements)frm;
								viewNode.SetAttribute("Exchange", frmAnnouncement.GetExchange());
								break;

							case "MBP":
							case "FAOMBPForm":
							case "MBO":
							case "TimeSales":
							case "TimeSalesAll":
							case "CashPosition":
							case "UnsettledPosition":
							case "StockInHandPosition":
							case "Trade_Summary":
							case "OrderStatus":
							case "Intradayform":
							case "OfflineReport":
                            case "IntegratedNetPosition":
							case "IntradayPosition":
                            case "NewIntegratedNetPosition":
							case "PositionForm":
							case "PositionFormOld":
								// These views store nothing but the form name as Type.
								viewNode.SetAttribute("Type", frm.Name);
								break;

							case "Chart":
							case "ChartStocks":
								SaveChart(viewNode, frm, pWrkSpc, formCount);
								break;
						}
						formCount++;
						pNode1.AppendChild(viewNode);
					}
					catch (Exception)
					{	
						// A failing form is only logged; formCount and the append come after the
						// failing call, so no View is added for it and its number is reused by the
						// next form.
						MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error while saving workspace details..");
					}
				}

				// The client mapping is written only from this general branch, so Market Map and
				// ActionWatch workspaces never carry one.
				if (pWrkSpc.m_CustomerInfo != null)
				{
					XmlElement pNodeC = m_xmlDoc.CreateElement("Client");
					pNodeC.SetAttribute("ClientID", pWrkSpc.m_CustomerInfo.clientCode);
					pNodeC.SetAttribute("OrdType", pWrkSpc.m_CustomerInfo.orderType);
					pNodeC.SetAttribute("Product", pWrkSpc.m_CustomerInfo.product);
					pNode1.AppendChild(pNodeC);
				}
			}
			m_xmlRoot.AppendChild(pNode1);
			// Only the plain working file is rewritten.
			m_xmlDoc.Save(m_FileName);
		}

		/// <summary>
		/// Writes one Row per index record with exchange and name in upper case and the numeric key
		/// that LoadIndex parses back into its dictionary key.
		/// </summary>
		private void SaveIndex(XmlElement ViewNode, Form frm, Workspace pWrkSpc)
		{
			Index frmIndex = (Index)frm;
			Dictionary<int, CiRecord> records;
			XmlElement rowNode;
			records = frmIndex.GetIndexRecords();
			foreach (CiRecord pRec in records.Values)
			{
                 rowNode = m_xmlDoc.CreateElement("Row");
				rowNode.SetAttribute("Exchange", pRec.p_Exchange.ToUpper());
				rowNode.SetAttribute("Index", pRec.p_strName.ToUpper());
				rowNode.SetAttribute("IndexKey", pRec.p_Key.ToString());
				ViewNode.AppendChild(rowNode);
			}
		}

		/// <summary>
		/// Saves the watch data to the XML and to the database
		/// </summary>
		/// <param name="ViewNode"></param>
		/// <param name="frm"></param>
		/// <param name="pWrkSpc"></param>
		/// <param name="formCount"></param>
		private void SaveWatch(XmlElement ViewNode, Form frm, Workspace pWrkSpc, int formCount)
		{

			// Writes rows, columns, an optional background image, colors and fonts, and for the
			// Sector workspace the sector, into the View element typed "Watch" plus the form
			// number.
			List<CiRecord> SavedRecords = null;
			ViewNode.SetAttribute("Type", "Watch" + formCount.ToString());
			Watch frmWatch = (Watch)frm;
			C1.Win.C1FlexGrid.Classic.C1FlexGridClassic rowHead = frmWatch.fgcMarketAll;
			Dictionary<int, CiRecord> records;
			records = frmWatch.GetSymbolsRec();
			// When the form reports no records, its saved record list is used; otherwise
			// SavedRecords stays null and the grid path below runs.
			if (frmWatch.GetRecordCount() == 0)
				SavedRecords = frmWatch.GetSavedSymbolsRec();
			// My Portfolio watches store no rows, only columns and appearance.
			if (!pWrkSpc.GetName().Equals("My Portfolio"))
			{
				// Saved records are written as they are only when the watch is past its initial
				// load; during the initial load, or when live records exist, rows are taken from
				// the grid instead.
				if ((!frmWatch.b_InitialLoad) && (SavedRecords != null))
				{
					foreach (CiRecord pRec in SavedRecords)
					{
						XmlElement recordNode = m_xmlDoc.CreateElement("Row");

						recordNode.SetAttribute("Name", pRec.p_strName);
						recordNode.SetAttribute("Series", pRec.p_strSeries);
						recordNode.SetAttribute("Index", pRec.p_RowIndex.ToString());
						recordNode.SetAttribute("Set", pRec.p_SetAlert.ToString());
						recordNode.SetAttribute("Ric", pRec.p_RIC);
						// Alert attributes are written only for rows with an alert, matching
						// LoadWatch, which reads them only when Set is true.
						if (pRec.p_SetAlert)
						{
							recordNode.SetAttribute("Alert", pRec.p_Alert);
							recordNode.SetAttribute("AlertFid", pRec.p_AlertField.ToString());
							recordNode.SetAttribute("AlertTime", pRec.p_AlertTime.ToString());
							recordNode.SetAttribute("AlertToDate", pRec.p_SetAlertToDate);
							recordNode.SetAttribute("Value", pRec.p_AlertValue.ToString());
							recordNode.SetAttribute("ShowAlert", pRec.p_ShowAlert.ToString());
						}
                        recordNode.SetAttribute("ResearchMessage", pRec.p_researchMsg.ToString());
                        recordNode.SetAttribute("BuyOrSell", pRec.p_buySell.ToString());
                        recordNode.SetAttribute("MsgSymbolExpiry", pRec.p_ValidUpto.ToString());
						recordNode.SetAttribute("ShowComments", pRec.p_SetComments.ToString());
						recordNode.SetAttribute("Exchange", pRec.p_Exchange);
                        recordNode.SetAttribute("TrendImage", pRec.p_TrendImage);
                        recordNode.SetAttribute("BlankRow", pRec.p_AddBlankRow.ToString());
						recordNode.SetAttribute("InstType", pRec.p_instType);
						recordNode.SetAttribute("Strike", pRec.p_strikePrice);
						recordNode.SetAttribute("Expiry", pRec.p_expDate);
						recordNode.SetAttribute("OptType", pRec.p_optType);
						recordNode.SetAttribute("ScripCode", pRec.p_strScripcode);
						ViewNode.AppendChild(recordNode);
					}
				}
				else
				{
					// Row 0 is the header, so data rows start at 1; each row's "Key" cell looks up
					// its record, so rows come out in on-screen order. A key not in the dictionary
					// is skipped, and a non-numeric key throws to Save's catch for this form.
					for (int i = 1; i < rowHead.Rows; i++)
					{
						int key = int.Parse(rowHead.GetData(i, "Key").ToString());
						if (records.ContainsKey(key))
						{
							CiRecord pRec = records[key];
							XmlElement recordNode = m_xmlDoc.CreateElement("Row");

							recordNode.SetAttribute("Name", pRec.p_strName);
							recordNode.SetAttribute("Series", pRec.p_strSeries);
							recordNode.SetAttribute("Index", pRec.p_RowIndex.ToString());
							recordNode.SetAttribute("Set", pRec.p_SetAlert.ToString());
							recordNode.SetAttribute("Ric", pRec.p_RIC);
							if (pRec.p_SetAlert)
							{
								recordNode.SetAttribute("Alert", pRec.p_Alert);
								recordNode.SetAttribute("AlertFid", pRec.p_AlertField.ToString());
								recordNode.SetAttribute("AlertTime", pRec.p_AlertTime.ToString());
								recordNode.SetAttribute("AlertToDate", pRec.p_SetAlertToDate);
								recordNode.SetAttribute("Value", pRec.p_AlertValue.ToString());
								recordNode.SetAttribute("ShowAlert", pRec.p_ShowAlert.ToString());
							}
							recordNode.SetAttribute("ShowComments", pRec.p_SetComments.ToString());
                            recordNode.SetAttribute("ResearchMessage", pRec.p_researchMsg.ToString());
                            recordNode.SetAttribute("BuyOrSell", pRec.p_buySell);
                            recordNode.SetAttribute("MsgSymbolExpiry", pRec.p_ValidUpto);
							recordNode.SetAttribute("Exchange", pRec.p_Exchange);
                            recordNode.SetAttribute("TrendImage", pRec.p_TrendImage);
                            recordNode.SetAttribute("BlankRow", pRec.p_AddBlankRow.ToString());
							recordNode.SetAttribute("InstType", pRec.p_instType);
							recordNode.SetAttribute("Strike", pRec.p_strikePrice);
							recordNode.SetAttribute("Expiry", pRec.p_expDate);
							recordNode.SetAttribute("OptType", pRec.p_optType);
							recordNode.SetAttribute("ScripCode", pRec.p_strScripcode);
							ViewNode.AppendChild(recordNode);
						}
					}
				}
			}

			C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcWatchHead = frmWatch.fgcMarketAll;

			// Every grid column is written, hidden ones included, with the name, visibility and
			// width that LoadWatch reads back.
			for (int i = 0; i < fgcWatchHead.Cols; i++)
			{
				XmlElement colNode = m_xmlDoc.CreateElement("Column");
				colNode.SetAttribute("Name", fgcWatchHead.ColumnCollection[i].Name);
				colNode.SetAttribute("Visible", fgcWatchHead.ColumnCollection[i].Visible.ToString());
				colNode.SetAttribute("Width", fgcWatchHead.ColumnCollection[i].Width.ToString());
				ViewNode.AppendChild(colNode);
			}

			try
			{
				// The current theme's background image is stored only when a theme is set; any
				// error, such as a theme missing from DicTeamsettings, just leaves the node out.
				if (!String.IsNullOrEmpty(MdiTrading.strThemes))
				{
					XmlElement BackgroundImageNode = m_xmlDoc.CreateElement("BackGroundImage");
					BackgroundImageNode.SetAttribute("Image", MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
					ViewNode.AppendChild(BackgroundImageNode);
				}
			}
			catch
			{
			}

			XmlElement clrNode = m_xmlDoc.CreateElement("ColorFont");
			// Colors are stored as ARGB integers; fonts as colon-separated text, so a 9-point
			// bold, non-italic body font gives its name followed by ":9:True:False" and the header
			// font its name followed by ":9".
			clrNode.SetAttribute("HeadColor", fgcWatchHead.BackColorFixed.ToArgb().ToString());
			clrNode.SetAttribute("HeadFont", fgcWatchHead.Styles.Fixed.Font.Name + ":" + fgcWatchHead.Styles.Fixed.Font.Size.ToString());
			clrNode.SetAttribute("HeadFontColor", fgcWatchHead.Styles.Fixed.ForeColor.ToArgb().ToString());
			clrNode.SetAttribute("Font", fgcWatchHead.Font.Name + ":" + fgcWatchHead.Font.Size.ToString() + ":" + fgcWatchHead.Font.Bold + ":" + fgcWatchHead.Font.Italic);
			clrNode.SetAttribute("FontColor", fgcWatchHead.ForeColor.ToArgb().ToString());
			clrNode.SetAttribute("BackColor", fgcWatchHead.BackColor.ToArgb().ToString());
			clrNode.SetAttribute("BackColorAlternate", fgcWatchHead.BackColorAlternate.ToArgb().ToString());
			clrNode.SetAttribute("GridBackColor", fgcWatchHead.BackColorBkg.ToArgb().ToString());
            clrNode.SetAttribute("GridSelRowClr", fgcWatchHead.BackColorSel.ToArgb().ToString());
			clrNode.SetAttribute("GridCellCheck", fgcWatchHead.GridLines.ToString());
			clrNode.SetAttribute("IsClassic", frmWatch.b_isClassic.ToString());
			clrNode.SetAttribute("SheetBorder", fgcWatchHead.SheetBorder.ToArgb().ToString());
			ViewNode.AppendChild(clrNode);

			// Pairs with LoadWatch, which reads Sector from the View node for the Sector
			// workspace.
			if (pWrkSpc.GetName().Equals("Sector"))
				ViewNode.SetAttribute("Sector", frmWatch.SetGetSector);


		}

		/// <summary>
		/// Saves Ticker forms Symbols 
		/// </summary>
		/// <param name="TickerFrm"></param>
		public void SaveTicker(TickerForm TickerFrm)
		{
			// Appends a Ticker node whose Visible comes from the MDI ticker panel, with one Row
			// per symbol the form returns; any failure is swallowed and the node is not appended.
			try
			{
				if (TickerFrm == null)
				{
					return;
				}

				XmlElement tickerNode = m_xmlDoc.CreateElement("Ticker");
				tickerNode.SetAttribute("Visible", (m_frmMdi.TickerPanel.Visible).ToString());
				ArrayList tickerDetails = TickerFrm.SaveTickerSybols();

				foreach (CiRecord objStock in tickerDetails)
				{
					XmlElement rowNode = m_xmlDoc.CreateElement("Row");
					rowNode.SetAttribute("Name", objStock.p_strName);
					rowNode.SetAttribute("Exchange", objStock.p_Exchange);
					rowNode.SetAttribute("InstType", objStock.p_instType);
					rowNode.SetAttribute("Strike", objStock.p_strikePrice);
					rowNode.SetAttribute("Expiry", objStock.p_expDate);
					rowNode.SetAttribute("OptType", objStock.p_optType);
					rowNode.SetAttribute("Series", objStock.p_strSeries);
					tickerNode.AppendChild(rowNode);
				}
				m_xmlRoot.AppendChild(tickerNode);
				m_xmlDoc.Save(m_FileName);
			}
			catch (Exception)
			{}
		}

        /// <summary>
        /// Same as SaveTicker for the spot ticker, taking Visible from the MDI form's SpotTicker
        /// and producing the node LoadSpotTicker reads.
        /// </summary>
        public void SaveSpotTicker(SpotTicker TickerFrm)
        {
            try
            {
                if (TickerFrm == null)
                {
                    return;
                }

                XmlElement tickerNode = m_xmlDoc.CreateElement("SpotTicker");
                tickerNode.SetAttribute("Visible", (m_frmMdi.SpotTicker.Visible).ToString());
                ArrayList tickerDetails = TickerFrm.SaveTickerSybols();

                foreach (CiRecord objStock in tickerDetails)
                {
                    XmlElement rowNode = m_xmlDoc.CreateElement("Row");
                    rowNode.SetAttribute("Name", objStock.p_strName);
                    rowNode.SetAttribute("Exchange", objStock.p_Exchange);
                    rowNode.SetAttribute("InstType", objStock.p_instType);
                    rowNode.SetAttribute("Strike", objStock.p_strikePrice);
                    rowNode.SetAttribute("Expiry", objStock.p_expDate);
                    rowNode.SetAttribute("OptType", objStock.p_optType);
                    rowNode.SetAttribute("Series", objStock.p_strSeries);
                    tickerNode.AppendChild(rowNode);
                }
                m_xmlRoot.AppendChild(tickerNode);
                m_xmlDoc.Save(m_FileName);
            }
            catch (Exception)
            { }
        }

		/// <summary>
		/// Records the active workspace, storing "Classic" for the fixed-name, conditional and My
		/// Portfolio workspaces; GetActiveWrkSpc reads the name back.
		/// </summary>
		public void SaveActiveWrkSpc(Workspace pWrkSpc)
		{
			string wrkSpcName = "";
			if (pWrkSpc.GetName().Equals("Graph") || pWrkSpc.GetName().Equals("Advanced Graph") || pWrkSpc.GetName().Equals("MarketRoundup") || pWrkSpc.GetName().Equals("Customer Care") || pWrkSpc.GetName().Equals("Fund Transfer") || pWrkSpc.GetName().Equals("IPO Request") || pWrkSpc.GetName().Equals("TopRankings") || pWrkSpc.GetName().Equals("Symbol View") || pWrkSpc.GetName().Equals("StartPage") || pWrkSpc.GetName().Equals("Batch Order") || pWrkSpc.GetName().Equals("My Portfolio") || pWrkSpc.GetName().Equals("Company Profile") || pWrkSpc.GetName().Equals("Technical Analysis") || pWrkSpc.GetName().Equals("World Indices") || pWrkSpc.m_bConditional || pWrkSpc.GetName().Equals("Fund Withdrawal"))
			{
				wrkSpcName = "Classic";
			}
			else
			{
				wrkSpcName = pWrkSpc.GetName();
			}

			XmlElement pNode1 = m_xmlDoc.CreateElement("ActiveWorkspace");
			pNode1.SetAttribute("Name", wrkSpcName);
			m_xmlRoot.AppendChild(pNode1);
			m_xmlDoc.Save(m_FileName);
		}

		/// <summary>
		/// A null record set writes nothing; each Row carries only Name and Exchange, the values
		/// LoadPopupIndex reads.
		/// </summary>
		public void SaveIndex(bool b_Visible, bool b_VisibleHead, bool b_VisibleTitle, Dictionary<int, CiRecord> IndexRecs)
		{
			if (IndexRecs == null)
				return;
			XmlElement indexNode = m_xmlDoc.CreateElement("Index");
			indexNode.SetAttribute("Visible", b_Visible.ToString());
			indexNode.SetAttribute("VisibleHead", b_VisibleHead.ToString());
			indexNode.SetAttribute("VisibleTitle", b_VisibleTitle.ToString());

			XmlElement rowNode;
			foreach (CiRecord pRec in IndexRecs.Values)
			{
				rowNode = m_xmlDoc.CreateElement("Row");
				rowNode.SetAttribute("Name", pRec.p_strName);
				rowNode.SetAttribute("Exchange", pRec.p_Exchange);
				indexNode.AppendChild(rowNode);
			}
			m_xmlRoot.AppendChild(indexNode);
			m_xmlDoc.Save(m_FileName);
		}

		/// <summary>
		/// Like the public SaveIndex for the Asset node, with InstType added to each row for
		/// LoadAsset.
		/// </summary>
		public void SaveAsset(bool b_Visible, bool b_VisibleHead, bool b_VisibleTitle, Dictionary<int, CiRecord> AssetRecs)
		{
			if (AssetRecs == null)
				return;
			XmlElement assetNode = m_xmlDoc.CreateElement("Asset");
			assetNode.SetAttribute("Visible", b_Visible.ToString());
			assetNode.SetAttribute("VisibleHead", b_VisibleHead.ToString());
			assetNode.SetAttribute("VisibleTitle", b_VisibleTitle.ToString());

			XmlElement rowNode;
			foreach (CiRecord pRec in AssetRecs.Values)
			{
				rowNode = m_xmlDoc.CreateElement("Row");
				rowNode.SetAttribute("Name", pRec.p_strName);
				rowNode.SetAttribute("Exchange", pRec.p_Exchange);
				rowNode.SetAttribute("InstType", pRec.p_instType);
				assetNode.AppendChild(rowNode);
			}
			m_xmlRoot.AppendChild(assetNode);
			m_xmlDoc.Save(m_FileName);
		}

		/// <summary>
		/// Uses the first ActiveWorkspace node, falling back to "Classic" when none was saved.
		/// </summary>
		public string GetActiveWrkSpc()
		{
			XmlNode pNode1 = m_xmlDoc.SelectSingleNode("/WorkspaceInformation/ActiveWorkspace");
			if (pNode1 != null)
			{
				return pNode1.Attributes.GetNamedItem("Name").Value;
			}
			else
				return "Classic";
		}

		/// <summary>
		/// Loads the last position of the form from the XML DOM
		/// </summary>
		/// <param name="frmPos"></param>
		/// <param name="TabName"></param>
		/// <param name="xVal"></param>
		/// <param name="yVal"></param>
		/// <param name="formHeight"></param>
		/// <param name="formWidth"></param>
		/// <param name="formcount"></param>
        /// <param name="MinimizeStatus"></param>
        public void LoadDockPosition(Form frmPos, ref string TabName, ref string xVal, ref string yVal, ref string formHeight, ref string formWidth, int formcount,ref bool MinimizeStatus)
		{
			// Finds DockPositionDetails whose FormName is the form name plus the count, e.g.
			// "Chart" and 2 give "Chart2", and whose TabName matches, then copies its FormPosVal
			// values into the ref strings; without a match the ref values are left unchanged.
			XmlNode pNodeFormPos;
			String strFrmName = null;
			String strTabName = null;
			XmlNodeList pNodeDockPosDet = m_xmlDoc.SelectNodes("/WorkspaceInformation/DockPositionDetails");

			try
			{
				if (pNodeDockPosDet != null && pNodeDockPosDet.Count != 0)
				{
					foreach (XmlNode nodePos in pNodeDockPosDet)
					{
						strFrmName = nodePos.Attributes.GetNamedItem("FormName").Value;
						strTabName = nodePos.Attributes.GetNamedItem("TabName").Value;
						if (strFrmName.Equals(frmPos.Name + formcount.ToString()) && strTabName.Equals(TabName))
						{
							// This query repeats the match to reach FormPosVal and returns the
							// first matching entry in document order, so duplicate entries all
							// yield that first one's values.
							pNodeFormPos = m_xmlDoc.SelectSingleNode("/WorkspaceInformation/DockPositionDetails[@FormName='" + strFrmName + "'][@TabName='" + strTabName + "']/DockPosition/FormPosVal");
							if (pNodeFormPos != null)
							{
								xVal = pNodeFormPos.Attributes.GetNamedItem("FormXvalue").Value;
								yVal = pNodeFormPos.Attributes.GetNamedItem("FormYvalue").Value;
								formWidth = pNodeFormPos.Attributes.GetNamedItem("FormWidth").Value;
								formHeight = pNodeFormPos.Attributes.GetNamedItem("FormHeight").Value;
                                try
                                {
                                    // Files written without MinimizeStatus lack the attribute;
                                    // GetNamedItem returns null, Value throws and the catch sets
                                    // false. A value TryParse cannot read also gives false.
                                    bool.TryParse(pNodeFormPos.Attributes.GetNamedItem("MinimizeStatus").Value, out MinimizeStatus);
                                }
                                catch
                                {
                                    MinimizeStatus = false;
                                }
								
							}
						}
					}
				}
			}
			catch
			{
			}

		}

		/// <summary>
		/// Save the dock position
		/// </summary>
		/// <param name="TabName"></param>
		/// <param name="form"></param>
		/// <param name="Height"></param>
		/// <param name="width"></param>
		/// <param name="xPosition"></param>
		/// <param name="yPosition"></param>
        /// <param name="isNwPos"></param>
        /// <param name="formcount"></param>
        public void setDockPosition(string TabName, Form form, int Height, int width, int xPosition, int yPosition, bool isNwPos, int formcount)
		{
			// Stores a form's geometry under FormName (name plus count) and TabName, replacing a
			// matching entry's contents in place or appending a new DockPositionDetails, then
			// rewrites the plain working file; any exception is swallowed.
			bool blnExist = false;
			bool isminimized = false;
			XmlNode pNodeFormPos;

			// For a minimized form the passed values are replaced by RestoreBounds, the
			// normal-window geometry, and MinimizeStatus becomes True, so LoadDockPosition gets a
			// usable size and the minimized state separately.
			if (form.WindowState == FormWindowState.Minimized)
			{
				xPosition = form.RestoreBounds.X;
				yPosition = form.RestoreBounds.Y;
				width = form.RestoreBounds.Width;
				Height = form.RestoreBounds.Height;
				isminimized = true;
			}

			String strFrmName = null;
			String strTabName = null;
			XmlNodeList pNodeDockPosDet = m_xmlDoc.SelectNodes("/WorkspaceInformation/DockPositionDetails");

			try
			{
				if (pNodeDockPosDet != null && pNodeDockPosDet.Count != 0)
				{
					foreach (XmlNode nodePos in pNodeDockPosDet)
					{
						strFrmName = nodePos.Attributes.GetNamedItem("FormName").Value;
						strTabName = nodePos.Attributes.GetNamedItem("TabName").Value;
						if (strFrmName.Equals(form.Name + formcount.ToString()) && strTabName.Equals(TabName))
						{
							blnExist = true;

							pNodeFormPos = null;
							// When the entry already has a DockPosition, all its children are
							// removed so the new DockPosition and FormPosVal below replace them
							// instead of piling up.
							pNodeFormPos = m_xmlDoc.SelectSingleNode("/WorkspaceInformation/DockPositionDetails[@FormName='" + strFrmName + "'][@TabName='" + strTabName + "']/DockPosition");
							if (pNodeFormPos != null)
							{
								while (nodePos.HasChildNodes) nodePos.RemoveChild(nodePos.FirstChild);
							}

							XmlElement dockPosNode = m_xmlDoc.CreateElement("DockPosition");
							XmlElement formPosValNode = m_xmlDoc.CreateElement("FormPosVal");

							// Both branches write the same geometry; without isNwPos the FormName
							// and TabName attributes are also appended again with the values that
							// just matched, which replaces the existing attributes.
							if (isNwPos)
							{
								formPosValNode.SetAttribute("FormXvalue", xPosition.ToString());
								formPosValNode.SetAttribute("FormYvalue", yPosition.ToString());
								formPosValNode.SetAttribute("FormHeight", Height.ToString());
								formPosValNode.SetAttribute("FormWidth", width.ToString());
                                formPosValNode.SetAttribute("MinimizeStatus", isminimized.ToString());
							}
							else
							{
								XmlAttribute strFormName = m_xmlDoc.CreateAttribute("FormName");
								strFormName.Value = form.Name + formcount.ToString();
								nodePos.Attributes.Append(strFormName);

								XmlAttribute strTabNam = m_xmlDoc.CreateAttribute("TabName");
								strTabNam.Value = TabName;
								nodePos.Attributes.Append(strTabNam);

								formPosValNode.SetAttribute("FormXvalue", xPosition.ToString());
								formPosValNode.SetAttribute("FormYvalue", yPosition.ToString());
								formPosValNode.SetAttribute("FormHeight", Height.ToString());
								formPosValNode.SetAttribute("FormWidth", width.ToString());
                                formPosValNode.SetAttribute("MinimizeStatus", isminimized.ToString());
							}
							dockPosNode.AppendChild(formPosValNode);
							nodePos.AppendChild(dockPosNode);
						}
					}
					// The same test as !blnExist: no entry matched, so a new one is appended.
					if (blnExist.Equals(bool.Parse("False")))
					{
						XmlElement dockValNode = m_xmlDoc.CreateElement("DockPositionDetails");
						dockValNode.SetAttribute("FormName", form.Name + formcount.ToString());
						dockValNode.SetAttribute("TabName", TabName);

						XmlElement dockDescNode = m_xmlDoc.CreateElement("DockPosition");

						dockValNode.AppendChild(dockDescNode);
						m_xmlRoot.AppendChild(dockValNode);

						XmlElement dockDesc_formPosNode = m_xmlDoc.CreateElement("FormPosVal");
						if (isNwPos)
						{
							dockDesc_formPosNode.SetAttribute("FormXvalue", xPosition.ToString());
							dockDesc_formPosNode.SetAttribute("FormYvalue", yPosition.ToString());
							dockDesc_formPosNode.SetAttribute("FormHeight", Height.ToString());
							dockDesc_formPosNode.SetAttribute("FormWidth", width.ToString());
                            dockDesc_formPosNode.SetAttribute("MinimizeStatus", isminimized.ToString());
						}
						else
						{
							dockDesc_formPosNode.SetAttribute("FormXvalue", xPosition.ToString());
							dockDesc_formPosNode.SetAttribute("FormYvalue", yPosition.ToString());
							dockDesc_formPosNode.SetAttribute("FormHeight", Height.ToString());
							dockDesc_formPosNode.SetAttribute("FormWidth", width.ToString());
                            dockDesc_formPosNode.SetAttribute("MinimizeStatus", isminimized.ToString());
						}
						dockDescNode.AppendChild(dockDesc_formPosNode);
					}
				}
				else
				{
					// No dock entry exists yet, so the first one is created under the root.
					XmlElement dockValNode = m_xmlDoc.CreateElement("DockPositionDetails");
					dockValNode.SetAttribute("FormName", form.Name + formcount.ToString());
					dockValNode.SetAttribute("TabName", TabName);

					XmlElement dockDescNode = m_xmlDoc.CreateElement("DockPosition");

					dockValNode.AppendChild(dockDescNode);
					m_xmlRoot.AppendChild(dockValNode);

					XmlElement dockDesc_formPosNode = m_xmlDoc.CreateElement("FormPosVal");
					if (isNwPos)
					{
						dockDesc_formPosNode.SetAttribute("FormXvalue", xPosition.ToString());
						dockDesc_formPosNode.SetAttribute("FormYvalue", yPosition.ToString());
						dockDesc_formPosNode.SetAttribute("FormHeight", Height.ToString());
						dockDesc_formPosNode.SetAttribute("FormWidth", width.ToString());
                        dockDesc_formPosNode.SetAttribute("MinimizeStatus", isminimized.ToString());
					}
					else
					{
						dockDesc_formPosNode.SetAttribute("FormXvalue", xPosition.ToString());
						dockDesc_formPosNode.SetAttribute("FormYvalue", yPosition.ToString());
						dockDesc_formPosNode.SetAttribute("FormHeight", Height.ToString());
						dockDesc_formPosNode.SetAttribute("FormWidth", width.ToString());
                        dockDesc_formPosNode.SetAttribute("MinimizeStatus", isminimized.ToString());
					}
					dockDescNode.AppendChild(dockDesc_formPosNode);
					formcount++;
				}
				// Only the plain working file is rewritten; an exception before this leaves the
				// DOM partly updated and unsaved.
				m_xmlDoc.Save(m_FileName);
			}
			catch
			{}
		}

		/// <summary>
		/// Load the current position of Index
		/// </summary>
		/// <param name="a_lstSymbol"></param>
		public void LoadIndexPosition(ref List<SelectedSymbol> a_lstSymbol)
		{

			// Appends one entry per Row of the IndexPosition node, taking exchange and index name,
			// to the caller's list, keeping entries already in it; any failure stops reading
			// silently.
			XmlNode xNode = m_xmlDoc.SelectSingleNode("/WorkspaceInformation/IndexPosition");
			try
			{
				if (xNode != null)
				{
					
					XmlNodeList rows = xNode.SelectNodes(".//Row");

					foreach (XmlNode pNode2 in rows)
					{
						SelectedSymbol pSel = new SelectedSymbol();
						pSel.strExchange = pNode2.Attributes.GetNamedItem("Exchange").Value;
						pSel.strSymbol = pNode2.Attributes.GetNamedItem("Index").Value;
						a_lstSymbol.Add(pSel);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Save the current position of Index.
		/// </summary>
		/// <param name="a_lstSymbol"></param>
		public void saveIndexPosition(List<SelectedSymbol> a_lstSymbol)
		{
			// Replaces the rows of the IndexPosition node with one Row per symbol, in list order.
			XmlElement indexPositionNode = null;

			XmlNode ChildNodes = m_xmlDoc.SelectSingleNode("/WorkspaceInformation/IndexPosition");
			// When the node exists and has children, RemoveAll empties it, attributes included,
			// and the emptied document is saved; the new rows are then appended to that same node.
			if (ChildNodes != null)
			{
				foreach (XmlNode xmlrow in ChildNodes.ChildNodes)
				{
					ChildNodes.RemoveAll();
					m_xmlDoc.Save(m_FileName);
				}
			}

			// Without a node, a new one is built with the rows and appended under the root.
			if (ChildNodes == null)
			{
				indexPositionNode = m_xmlDoc.CreateElement("IndexPosition");
				for (int i = 0; i < a_lstSymbol.Count; i++)
				{
					XmlElement rowNode;
					rowNode = m_xmlDoc.CreateElement("Row");
					rowNode.SetAttribute("Exchange", a_lstSymbol[i].strExchange);
					rowNode.SetAttribute("Index", a_lstSymbol[i].strSymbol);          
					indexPositionNode.AppendChild(rowNode);			
				}
				m_xmlRoot.AppendChild(indexPositionNode);
			}
			else
			{
				XmlNode node = m_xmlDoc.SelectSingleNode("/WorkspaceInformation/IndexPosition");
				for (int i = 0; i < a_lstSymbol.Count; i++)
				{
					XmlElement rowNode;
					rowNode = m_xmlDoc.CreateElement("Row");
					rowNode.SetAttribute("Exchange", a_lstSymbol[i].strExchange);
					rowNode.SetAttribute("Index", a_lstSymbol[i].strSymbol);
					node.AppendChild(rowNode);
				}
			}
			m_xmlDoc.Save(m_FileName);
			// CloseFile(true) writes the DOM, re-encrypts the per-user store and deletes the plain
			// working file at once.
			CloseFile(true);

		}

		/// <summary>
		/// Saves the chart data to the XML doc
		/// </summary>
		/// <param name="ViewNode"></param>
		/// <param name="frm"></param>
		/// <param name="pWrkSpc"></param>
		/// <param name="formCount"></param>
		private void SaveChart(XmlElement ViewNode, Form frm, Workspace pWrkSpc, int formCount)
		{
			// The global EXCLUDENEWGRPH switch decides which chart class the form is expected to
			// be; both branches write Type "Chart" plus the number and the IndexChart flag that
			// GetWorkSpaceForms uses to tell index charts apart.
			if (MdiTrading.EXCLUDENEWGRPH)
			{				
				ChartStockx frmChart = (ChartStockx)frm;
				CiRecord pRec = new CiRecord();
				ViewNode.SetAttribute("Type", "Chart" + formCount.ToString());
				ViewNode.SetAttribute("IndexChart", frmChart.m_bIndexChart.ToString());
				XmlElement recordNode = m_xmlDoc.CreateElement("Row");

				recordNode.SetAttribute("Name", pRec.p_strName);
				recordNode.SetAttribute("Series", pRec.p_strSeries);
				recordNode.SetAttribute("Ric", pRec.p_RIC);
				recordNode.SetAttribute("Exchange", pRec.p_Exchange);
				recordNode.SetAttribute("InstType", pRec.p_instType);
				recordNode.SetAttribute("Strike", pRec.p_strikePrice);
				recordNode.SetAttribute("Expiry", pRec.p_expDate);
				recordNode.SetAttribute("OptType", pRec.p_optType);
				recordNode.SetAttribute("ScripCode", pRec.p_strScripcode);
				ViewNode.AppendChild(recordNode);
			}
			else
			{
				Chart frmChart = (Chart)frm;
				CiRecord pRec = new CiRecord();
				ViewNode.SetAttribute("Type", "Chart" + formCount.ToString());
				ViewNode.SetAttribute("IndexChart", frmChart.m_bIndexChart.ToString());
				XmlElement recordNode = m_xmlDoc.CreateElement("Row");

				recordNode.SetAttribute("Name", pRec.p_strName);
				recordNode.SetAttribute("Series", pRec.p_strSeries);
				recordNode.SetAttribute("Ric", pRec.p_RIC);
				recordNode.SetAttribute("Exchange", pRec.p_Exchange);
				recordNode.SetAttribute("InstType", pRec.p_instType);
				recordNode.SetAttribute("Strike", pRec.p_strikePrice);
				recordNode.SetAttribute("Expiry", pRec.p_expDate);
				recordNode.SetAttribute("OptType", pRec.p_optType);
				recordNode.SetAttribute("ScripCode", pRec.p_strScripcode);
				ViewNode.AppendChild(recordNode);
			}
		}

		/// <summary>
		/// Load the last positions of charts from XML DOC
		/// </summary>
		/// <param name="strWrkSpcName"></param>
		/// <param name="frmChart"></param>
		/// <param name="xNode"></param>
		public void LoadChart(string strWrkSpcName, ref Chart frmChart, XmlNode xNode)
		{
			CiRecord pRec = null;
			XmlNodeList rows = xNode.SelectNodes(".//Row");
			foreach (XmlNode pNode in rows)
			{
				string strExchange = pNode.Attributes.GetNamedItem("Exchange").Value;
				// As in LoadWatch, only rows for enabled exchanges or with an empty exchange are
				// read; a missing required attribute throws to LoadWorkSpaceForms' catch.
				if (MdiTrading.CurrentExchanges.ContainsKey(strExchange) || (strExchange == ""))
				{
					pRec = new CiRecord();
					pRec.p_Exchange = strExchange;

					pRec.p_strName = pNode.Attributes.GetNamedItem("Name").Value;
					string strSeries = pNode.Attributes.GetNamedItem("Series").Value;
					pRec.p_strSeries = strSeries;
					if (pNode.Attributes.GetNamedItem("Ric") != null)
					{
						pRec.p_RIC = pNode.Attributes.GetNamedItem("Ric").Value.ToString();
					}

					pRec.p_instType = pNode.Attributes.GetNamedItem("InstType").Value;
					pRec.p_strikePrice = pNode.Attributes.GetNamedItem("Strike").Value;
					pRec.p_expDate = pNode.Attributes.GetNamedItem("Expiry").Value;
					pRec.p_optType = pNode.Attributes.GetNamedItem("OptType").Value;
					if (pNode.Attributes.GetNamedItem("ScripCode") != null)
					{
						pRec.p_strScripcode = pNode.Attributes.GetNamedItem("ScripCode").Value;
					}
				}
			}
		}

		/// <summary>
		/// Appends an element named after the ToolStrip holding its visibility and location, then
		/// rewrites the working file.
		/// </summary>
		public void SaveControlPosition(ToolStrip ToolStripContol)
		{
			try
			{
				// A blank name returns early because an element cannot have an empty name.
				if (ToolStripContol.Name.Trim() == "")
					return;

				// A ToolStrip name that is not a valid XML name makes CreateElement throw, which
				// the catch logs.
				XmlElement controlNode = m_xmlDoc.CreateElement(ToolStripContol.Name);

				controlNode.SetAttribute("Visible", (ToolStripContol.Visible).ToString());
				controlNode.SetAttribute("FrmXpos", (ToolStripContol.Location.X).ToString());
				controlNode.SetAttribute("FrmYpos", (ToolStripContol.Location.Y).ToString());
				m_xmlRoot.AppendChild(controlNode);
				m_xmlDoc.Save(m_FileName);
			}
			catch (Exception es)
			{
				MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in saving " + ToolStripContol.Name + ":- " + es.Message);
			}
		}
		/// <summary>
		/// Looks up the element named after the ToolStrip directly under the root, as
		/// SaveControlPosition writes it, and applies visibility and location from the first match.
		/// </summary>
		public void LoadControlPosition(ref ToolStrip ToolStripContol)
		{
			try
			{

				XmlNode pNode1 = m_xmlDoc.SelectSingleNode("/WorkspaceInformation/" + ToolStripContol.Name);
				if (pNode1 != null)
				{
					bool bVisible = false;
					bVisible = bool.Parse(pNode1.Attributes.GetNamedItem("Visible").Value);
					ToolStripContol.Visible = bVisible;

					// Missing or non-numeric coordinates throw into the catch after visibility has
					// already been applied.
					ToolStripContol.Location = new System.Drawing.Point(int.Parse(pNode1.Attributes.GetNamedItem("FrmXpos").Value), int.Parse(pNode1.Attributes.GetNamedItem("FrmYpos").Value));

				}
			}
			catch (Exception er)
			{
				MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Loading " + ToolStripContol.Name + ":- " + er.Message);

			}
		}
    }
}

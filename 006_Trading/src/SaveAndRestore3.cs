/*
 * Keeps per-user window, grid and font settings in one in-memory XML document whose lasting copy
 * on disk is DES-encrypted. The constructor calls OpenFile, which decrypts the per-user file (or
 * migrates a shared one) into a plain working file, loads it into m_xmlDoc and deletes the plain
 * copy. The top-level save methods edit m_xmlDoc and write it back to the plain working file.
 * CloseFile must then run to encrypt that file over the per-user file and remove the plain copy,
 * or the changes do not persist. The Load methods read values back through XPath queries into ref
 * parameters or caller collections, and form size and position can also be kept in a separate
 * unencrypted FormProperty.xml.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using C1.Win.C1FlexGrid.Classic;

namespace Trading
{
    /// <summary>
    /// Create an instance only after MdiTrading.UserDetails is set, because the constructor reads
    /// the user code to name the encrypted file and then loads it.
    /// </summary>
    public class SaveAndRestore3
    {
        public MdiTrading frmMain;
        /// <summary>
        /// Encrypted per-user store: the Profile folder path, then FormInformation, then the user
        /// code, with no separator or extension. Encrypt overwrites it; OpenFile and Decrypt read
        /// it.
        /// </summary>
        public string m_FileNameSave;
        public MdiTrading m_frmMdi;
        private DirectoryInfo dir = new DirectoryInfo(MdiTrading.AppPath + "\\Profile");
        /// <summary>
        /// Plain-text working copy of the XML, shared by Decrypt, LoadXML, every save method and
        /// Encrypt. It is deleted after loading and after each encryption, and the next save writes
        /// it again.
        /// </summary>
        public string m_FileName = MdiTrading.AppPath + "\\FormDetails.xml";
        /// <summary>
        /// The single document that every Load and save method queries and edits; all XPath
        /// expressions start at a FormInformation root.
        /// </summary>
        private XmlDocument m_xmlDoc;
        /// <summary>
        /// Set by LoadXML to the document element; stays null if both load attempts fail, and
        /// methods that append to it then throw into their own catch blocks.
        /// </summary>
        private XmlNode m_xmlRoot;
        /// <summary>
        /// Used only briefly by CreateStream and formPropertiesSave, each of which closes it right
        /// after use.
        /// </summary>
        private FileStream m_fstream;
        /// <summary>
        /// Set by setColumnDetails: true when FormColumnDetails elements already existed before the
        /// call, false when the call had to create the first one.
        /// </summary>
        private bool status;

        public SaveAndRestore3()
        {
            // Both branches of the conditional yield the same path, so whether the Profile folder
            // exists does not change it, and the folder is not created here.
            m_FileNameSave = dir.Exists ? dir.FullName + "\\FormInformation" + MdiTrading.UserDetails.m_UserCode : dir.FullName + "\\FormInformation" + MdiTrading.UserDetails.m_UserCode;
            m_xmlDoc = new XmlDocument();
            // A null resolver stops loads from fetching external DTDs or entities.
            m_xmlDoc.XmlResolver = null;
            // Must run after m_FileNameSave is set, because OpenFile chooses which file to decrypt
            // from that path.
            OpenFile();
        }

        /// <summary>
        /// Called by Decrypt when the encrypted file is absent. It writes a document holding only
        /// an empty FormInformation root to the plain working file, so LoadXML has something to
        /// load.
        /// </summary>
        private void CreateStream()
        {
            try
            {
                // FileMode.Create truncates any existing plain file before the root is written.
                m_fstream = new FileStream(m_FileName, FileMode.Create,
                                           FileAccess.ReadWrite, FileShare.ReadWrite);
                XmlNode rootNode = m_xmlDoc.CreateElement("FormInformation");
                // PrependChild throws if m_xmlDoc already has a document element; that error is
                // only logged.
                m_xmlDoc.PrependChild(rootNode);
                m_xmlDoc.Save(m_fstream);
                m_fstream.Close();
            }
            catch (Exception e)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, " Error in CreateStream Forminfo  : " + e.Message);
            }
        }

        /// <summary>
        /// Loads the plain working file into m_xmlDoc and caches its root. If loading fails, for
        /// example because the file is empty or not well-formed, the fallback below takes over, and
        /// errors there are only logged.
        /// </summary>
        public void LoadXML()
        {
            try
            {
                // Loading XmlDoc from file
                m_xmlDoc.Load(m_FileName);
                m_xmlRoot = m_xmlDoc.DocumentElement; //accessing RootElement
            }
            catch (Exception)
            {
                try
                {
                    // Fallback: adds an empty FormInformation root, writes it over the unreadable
                    // file and loads it again, so later saves start from a valid document.
                    XmlNode rootNode = m_xmlDoc.CreateElement("FormInformation");
                    m_xmlDoc.PrependChild(rootNode);
                    m_xmlDoc.Save(m_FileName);

                    // Loading XmlDoc from file
                    m_xmlDoc.Load(m_FileName);
                    m_xmlRoot = m_xmlDoc.DocumentElement; //accessing RootElement
                }
                catch (Exception exp)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, " Error in loadxml catch Forminfo  : " + exp.Message);
                }
            }
        }

        /// <summary>
        /// Builds one record per Row element anywhere in the document, which covers the rows
        /// saveIndexViewReport writes under IndexViewReport, and adds each to the caller's
        /// dictionary keyed by IndexKey. There is no catch here. A missing required attribute, a
        /// non-numeric IndexKey or a key already in the dictionary throws to the caller, and the
        /// rows added before it stay.
        /// </summary>
        public void LoadIndex(Index frm, ref Dictionary<int, CiRecord> m_arDispRecs)
        {
            XmlNodeList nodeList;
            CiRecord ciRec;
            nodeList = m_xmlDoc.SelectNodes(".//Row");
            foreach (XmlNode node in nodeList)
            {
                ciRec = new CiRecord();
                ciRec.p_Exchange = node.Attributes.GetNamedItem("Exchange").Value;
                ciRec.p_strName = node.Attributes.GetNamedItem("Index").Value;
                ciRec.p_Key = int.Parse(node.Attributes.GetNamedItem("IndexKey").Value);
                ciRec.p_strSeries = node.Attributes.GetNamedItem("Series").Value;
                ciRec.p_RIC = node.Attributes.GetNamedItem("Ric").Value;
                ciRec.p_instType = node.Attributes.GetNamedItem("InstType").Value;
                ciRec.p_strikePrice = node.Attributes.GetNamedItem("Strike").Value;
                ciRec.p_expDate = node.Attributes.GetNamedItem("Expiry").Value;
                ciRec.p_optType = node.Attributes.GetNamedItem("OptType").Value;
                // ScripCode is the only optional attribute; without it p_strScripcode keeps
                // whatever value new CiRecord() gave it.
                if (node.Attributes.GetNamedItem("ScripCode") != null)
                {
                    ciRec.p_strScripcode = node.Attributes.GetNamedItem("ScripCode").Value;
                }
                // Only the exact text True, which bool.ToString writes in saveIndexViewReport,
                // sets is_security. Any other value, including lower-case true, gives false.
                if (node.Attributes.GetNamedItem("IsSecurity").Value == "True")
                {
                    ciRec.is_security = true;
                }
                else
                {
                    ciRec.is_security = false;
                }

                m_arDispRecs.Add(ciRec.p_Key, ciRec);
            }

        }

        /// <summary>
        /// Picks one of three start-up paths. Each one leaves the settings loaded in m_xmlDoc and
        /// deletes the plain working file afterwards; errors are logged.
        /// </summary>
        public void OpenFile()
        {
            try
            {
                // Normal case: the per-user encrypted file exists, so it is decrypted into the
                // plain file, loaded, and the plain copy removed.
                if (File.Exists(m_FileNameSave))
                {
                    Decrypt(m_FileNameSave);
                    LoadXML();
                    File.Delete(m_FileName);
                }
                else if (File.Exists(MdiTrading.AppPath + "\\FormInformation"))
                {
                    // Migration case: a shared FormInformation file in the application folder is
                    // decrypted and loaded, and CloseFile re-encrypts it under the per-user name.
                    // The per-user file is then decrypted and loaded again, and the shared file is
                    // deleted so later starts take the first branch.
                    Decrypt(MdiTrading.AppPath + "\\FormInformation");
                    LoadXML();
                    CloseFile();
                    Decrypt(m_FileNameSave);
                    LoadXML();
                    File.Delete(MdiTrading.AppPath + "\\FormInformation");
                    if (File.Exists(m_FileName))
                    {
                        File.Delete(m_FileName);
                    }
                }
                else
                {

                    // First run: no encrypted file exists, so Decrypt has CreateStream write a
                    // plain file holding only an empty root, which LoadXML loads before the plain
                    // file is deleted.
                    Decrypt(m_FileNameSave);
                    LoadXML();
                    if (File.Exists(m_FileName))
                    {
                        File.Delete(m_FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, " Error in Openfile Forminfo  : " + ex.Message);
            }
        }

        /// <summary>
        /// Clears every child and attribute of the root in memory only; nothing is written until a
        /// later save or CloseFile. It throws if m_xmlRoot was never set.
        /// </summary>
        public void ResetDoc()
        {
            m_xmlRoot.RemoveAll();
        }

        /// <summary>
        /// Persists m_xmlDoc. It writes the document to the plain file and appends a line break,
        /// then Encrypt replaces the per-user encrypted file and deletes the plain one. Failures
        /// are swallowed without logging.
        /// </summary>
        public void CloseFile()
        {
            try
            {
                m_xmlDoc.Save(m_FileName);
                // The extra line break gives Encrypt a trailing byte to drop. Encrypt reads all
                // but the file's last byte, so the dropped byte comes from this terminator rather
                // than from the XML's closing tag.
                StreamWriter w1 = new StreamWriter(m_FileName, true);
                w1.WriteLine();
                w1.Close();
                Encrypt();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the plain working file and writes its DES-encrypted bytes over m_FileNameSave,
        /// then deletes the plain file; errors are logged. If the plain file is missing, the
        /// encrypted file is left untouched, because the source is opened before the target.
        /// </summary>
        public void Encrypt()
        {
            try
            {
                using (FileStream sourceStream = new FileStream(m_FileName, FileMode.Open, FileAccess.Read))
                {
                    using (FileStream targetStream = new FileStream(m_FileNameSave, FileMode.Create, FileAccess.Write))
                    {
                        // Key and IV come from the same ASCII literal, and Decrypt must use
                        // identical values or the stored file cannot be read back.
                        DESCryptoServiceProvider des = (DESCryptoServiceProvider)DES.Create();
                        des.Key = Encoding.ASCII.GetBytes("CHANGEME");
                        des.IV = Encoding.ASCII.GetBytes("CHANGEME");
                        ICryptoTransform encryptor = des.CreateEncryptor();
                        CryptoStream cryptoStream = new CryptoStream(targetStream, encryptor, CryptoStreamMode.Write);
                        // The buffer is one byte shorter than the file (see CloseFile). For an
                        // empty plain file the length is -1 and the allocation throws. By then
                        // FileMode.Create has already truncated the encrypted target, and the
                        // error is only logged.
                        byte[] buffer = new byte[sourceStream.Length - 1L];
                        sourceStream.Read(buffer, 0, buffer.Length);
                        cryptoStream.Write(buffer, 0, buffer.Length);
                        // Closing the CryptoStream flushes the final padded DES block, so the
                        // output is always a whole number of eight-byte blocks.
                        cryptoStream.Close();
                        sourceStream.Close();
                        targetStream.Close();
                        File.Delete(m_FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, " Error in Encrypt Form Info  : " + ex.Message);
            }
        }

        /// <summary>
        /// Decrypts strFileName into the plain working file, which is opened for writing first and
        /// so truncated in every path. When strFileName does not exist, the plain file is deleted
        /// and CreateStream writes an empty-root document in its place. If decryption throws, for
        /// example on a damaged file, the writer is closed and the plain file stays empty. LoadXML
        /// then meets that empty file through its fallback.
        /// </summary>
        public void Decrypt(string strFileName)
        {

            System.IO.StreamWriter writer = null;
            try
            {
                writer = new StreamWriter(this.m_FileName);
                DESCryptoServiceProvider des = (DESCryptoServiceProvider)DES.Create();
                des.Key = Encoding.ASCII.GetBytes("CHANGEME");
                des.IV = Encoding.ASCII.GetBytes("CHANGEME");
                ICryptoTransform decryptor = des.CreateDecryptor();
                if (File.Exists(strFileName))
                {
                    FileStream sourceStream = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
                    CryptoStream cryptoStream = new CryptoStream(sourceStream, decryptor, CryptoStreamMode.Read);
                    StreamReader reader = new StreamReader(cryptoStream);
                    writer.Write(reader.ReadToEnd());
                    writer.Close();
                    sourceStream.Close();
                }
                else
                {
                    // The writer is closed before the delete because it still holds the plain file
                    // open.
                    writer.Close();
                    File.Delete(m_FileName);
                    CreateStream();
                }
            }
            catch (Exception)
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }
        /// <summary>
        /// Copies the Name of each ThemeName element into MdiTrading.strThemes, so with several
        /// elements the last one wins and with none the current theme stays. A ThemeName without
        /// Name throws inside the try and is swallowed.
        /// </summary>
        public void LoadTheme()
        {
            try
            {
                XmlNodeList argNodes;

                argNodes = m_xmlDoc.SelectNodes("/FormInformation/ThemeName");
                if (argNodes != null && !(argNodes.Count == 0))
                {
                    foreach (XmlNode nod in argNodes)
                    {

                        MdiTrading.strThemes = nod.Attributes.GetNamedItem("Name").Value;

                    }
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Restores one form's saved grid layout for a workspace: the theme, column visibility and
        /// widths, and a fixed-order list of color, font and form-geometry strings. A Form element
        /// must match on both WorkSpaceName and Name. Results are appended to the caller's
        /// collections without clearing them, and any exception ends the load silently, keeping
        /// whatever was added so far.
        /// </summary>
        public void LoadCols(string FormName, C1FlexGridClassic cFlex, C1FlexGridClassic cFlex1, ref Dictionary<string, bool> Columns, ref List<int> width, ref List<string> colorFont, bool isLoadMBP, ref string strTheme, string strWorkspaceName)
        {
            try
            {
                // These hold the last attribute value seen. A Form lacking WorkSpaceName or Name
                // is compared using the previous Form's value, and before any Form has a workspace
                // the value is the empty string.
                string strColumnName = null;
                string strColumnGrid = null;
                string strWorkspaceCheck = "";
                XmlNodeList argNodes;
                XmlNodeList argNodes1;

                argNodes = m_xmlDoc.SelectNodes("/FormInformation/ThemeName");
                if (argNodes != null && !(argNodes.Count == 0))
                {
                    foreach (XmlNode nod in argNodes)
                    {

                        strTheme = nod.Attributes.GetNamedItem("Name").Value;

                    }
                }
                // A layout that names no theme keeps the one in force.
                if (!string.IsNullOrEmpty(strTheme))
                    MdiTrading.strThemes = strTheme;

                argNodes = m_xmlDoc.SelectNodes("/FormInformation/Form");
                if (argNodes != null && !(argNodes.Count == 0))
                {
                    foreach (XmlNode nod in argNodes)
                    {
                        if (nod.Attributes.GetNamedItem("WorkSpaceName") != null)
                        {
                            strWorkspaceCheck = nod.Attributes.GetNamedItem("WorkSpaceName").Value;
                        }

                        if (nod.Attributes.GetNamedItem("Name") != null)
                        {
                            strColumnName = nod.Attributes.GetNamedItem("Name").Value;
                        }

                        // If the first Form has no Name attribute, strColumnName is still null,
                        // and this Equals call throws into the outer catch.
                        if ((strWorkspaceCheck.Equals(strWorkspaceName) && strColumnName.Equals(FormName)))
                        {
                            // Names are spliced into the XPath between single quotes. A workspace,
                            // form or grid name containing an apostrophe makes the query invalid,
                            // and the resulting exception ends the load.
                            argNodes1 = m_xmlDoc.SelectNodes("/FormInformation/Form[@WorkSpaceName='" + strWorkspaceCheck + "'][@Name='" + strColumnName + "']/ColumnDetails");
                            if (argNodes1 != null && !(argNodes1.Count == 0))
                            {
                                foreach (XmlNode nod1 in argNodes1)
                                {
                                    if (nod1.Attributes.GetNamedItem("Name") != null)
                                    {
                                        strColumnGrid = nod1.Attributes.GetNamedItem("Name").Value;
                                    }
                                    XmlNode attVar;
                                    XmlNodeList childNodes;
                                    // The ColumnDetails is selected again by its Name. With
                                    // duplicate names, the first match in the document is read for
                                    // each of them.
                                    attVar = m_xmlDoc.SelectSingleNode("/FormInformation/Form[@WorkSpaceName='" + strWorkspaceCheck + "'][@Name='" + strColumnName + "']/ColumnDetails[@Name='" + strColumnGrid + "']");
                                    if (attVar != null)
                                    {
                                        childNodes = attVar.SelectNodes(".//Column");

                                        if (childNodes != null)
                                        {
                                            foreach (XmlNode node in childNodes)
                                            {
                                                string strColName = node.Attributes.GetNamedItem("Name").Value;
                                                bool colVal = bool.Parse(node.Attributes.GetNamedItem("Visible").Value);
                                                int widVal = int.Parse(node.Attributes.GetNamedItem("Width").Value);

                                                // Only visible columns add a width, so width lines
                                                // up with visible columns only. For example, A
                                                // (visible, 80), B (hidden, 50) and C (visible, 120)
                                                // give width [80, 120] and Columns {A: true, B:
                                                // false, C: true}.
                                                if (colVal)
                                                {
                                                    width.Add(widVal);
                                                }

                                                // A column name already present, from this grid or
                                                // an earlier one, keeps its first visibility value,
                                                // though its width is still added if visible.
                                                if (!Columns.ContainsKey(strColName))
                                                {
                                                    Columns.Add(strColName, colVal);
                                                }
                                            }
                                        }
                                    }
                                }
                                argNodes1 = null;

                                // ColorFont entries are read separately from ColumnDetails, and
                                // each matched entry appends sixteen strings to colorFont.
                                argNodes1 = m_xmlDoc.SelectNodes("/FormInformation/Form[@WorkSpaceName='" + strWorkspaceCheck + "'][@Name='" + strColumnName + "']/ColorFont");
                                if (argNodes1 != null && !(argNodes1.Count == 0))
                                {
                                    foreach (XmlNode nod1 in argNodes1)
                                    {
                                        if (nod1.Attributes.GetNamedItem("Name") != null)
                                        {
                                            strColumnGrid = nod1.Attributes.GetNamedItem("Name").Value;
                                        }

                                        XmlNode attVar;

                                        attVar = m_xmlDoc.SelectSingleNode("/FormInformation/Form[@WorkSpaceName='" + strWorkspaceCheck + "'][@Name='" + strColumnName + "']/ColorFont[@Name='" + strColumnGrid + "']/ColorFontDetails");

                                        // Callers index colorFont in this order: 0 HeadColor, 1
                                        // HeadFont, 2 HeadFontColor, 3 Font, 4 FontColor, 5
                                        // BackColor, 6 BackColorAlternate, 7 GridBackColor, 8
                                        // GridCellCheck, 9 RowSelectClr, 10 CellFocusClr, 11
                                        // FormWidth, 12 FormHeight, 13 isMBPRestre, 14 FrmXvalue,
                                        // 15 FrmYvalue. A second grid's values start at index 16.
                                        if (attVar != null)
                                        {
                                            // Every attribute read here is required; a missing one
                                            // throws and ends the load with this grid's part of
                                            // the list only partly filled.
                                            string strHeadClr = attVar.Attributes.GetNamedItem("HeadColor").Value;
                                            colorFont.Add(strHeadClr);

                                            string strHeadFnt = attVar.Attributes.GetNamedItem("HeadFont").Value;
                                            colorFont.Add(strHeadFnt);

                                            string strHeadFntCol = attVar.Attributes.GetNamedItem("HeadFontColor").Value;
                                            colorFont.Add(strHeadFntCol);

                                            string strFnt = attVar.Attributes.GetNamedItem("Font").Value;
                                            colorFont.Add(strFnt);

                                            string strFntCol = attVar.Attributes.GetNamedItem("FontColor").Value;
                                            colorFont.Add(strFntCol);

                                            string strBackCol = attVar.Attributes.GetNamedItem("BackColor").Value;
                                            colorFont.Add(strBackCol);

                                            string strBackColAlt = attVar.Attributes.GetNamedItem("BackColorAlternate").Value;
                                            colorFont.Add(strBackColAlt);

                                            string strGridBackCol = attVar.Attributes.GetNamedItem("GridBackColor").Value;
                                            colorFont.Add(strGridBackCol);

                                            string strGridCellChk = attVar.Attributes.GetNamedItem("GridCellCheck").Value;
                                            colorFont.Add(strGridCellChk);

                                            // For an MBP load the two selection colors are not
                                            // read. Two empty strings keep indexes 9 and 10
                                            // filled, so FormWidth through FrmYvalue stay at 11 to
                                            // 15.
                                            if (!isLoadMBP)
                                            {
                                                string rowSelectClr = attVar.Attributes.GetNamedItem("RowSelectClr").Value;
                                                colorFont.Add(rowSelectClr);

                                                string cellFocusClr = attVar.Attributes.GetNamedItem("CellFocusClr").Value;
                                                colorFont.Add(cellFocusClr);
                                            }
                                            else
                                            {
                                                colorFont.Add("");
                                                colorFont.Add("");
                                            }
                                            string strWidth = attVar.Attributes.GetNamedItem("FormWidth").Value;

                                            colorFont.Add(strWidth);

                                            string strHeight = attVar.Attributes.GetNamedItem("FormHeight").Value;
                                            colorFont.Add(strHeight);

                                            string isMBPRestre = attVar.Attributes.GetNamedItem("isMBPRestre").Value;
                                            colorFont.Add(isMBPRestre);

                                            string xvalue = attVar.Attributes.GetNamedItem("FrmXvalue").Value;
                                            colorFont.Add(xvalue);

                                            string yvalue = attVar.Attributes.GetNamedItem("FrmYvalue").Value;
                                            colorFont.Add(yvalue);
                                        }
                                    }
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
        /// Reads the position and font flags that setFormPosition stored for the form named
        /// frmPos.Name; X and Y come back as strings. The ref values change only when a matching
        /// entry exists. A missing or unparsable attribute stops reading part way, so x and y can
        /// already be set while the booleans are not.
        /// </summary>
        public void LoadFormPosition(Form frmPos, ref string xVal, ref string yVal, ref bool isItalic, ref bool isBold)
        {

            XmlNode attVar;
            string strAttrValue = null;
            XmlNodeList argNodes = m_xmlDoc.SelectNodes("/FormInformation/FormPositionDetails");
            try
            {
                if (argNodes != null && !(argNodes.Count == 0))
                {
                    foreach (XmlNode nod in argNodes)
                    {
                        strAttrValue = nod.Attributes.GetNamedItem("FormName").Value;

                        if (strAttrValue.Equals(frmPos.Name))
                        {
                            // With several FormPositionDetails of the same name, every iteration
                            // reads the first one, so the outcome is the same.
                            attVar = m_xmlDoc.SelectSingleNode("/FormInformation/FormPositionDetails[@FormName='" +
                                strAttrValue + "']/FormPosition/FormPosVal");

                            if (attVar != null)
                            {
                                xVal = attVar.Attributes.GetNamedItem("FormXvalue").Value;
                                yVal = attVar.Attributes.GetNamedItem("FormYvalue").Value;
                                isItalic = bool.Parse(attVar.Attributes.GetNamedItem("isItalic").Value);
                                isBold = bool.Parse(attVar.Attributes.GetNamedItem("isBold").Value);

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
        /// Reads the first StatusBarDatas in the document, whichever StatusBarDetails holds it. On
        /// failure TryParse writes 0 or false to its argument, so an unparsable size or flag
        /// replaces the caller's value. A missing attribute throws and is swallowed, keeping the
        /// values assigned before it.
        /// </summary>
        public void LoadStatusBarFont(ref string fntName, ref float fntSize, ref bool isBold, ref bool isItalic)
        {
            XmlNode attVar;
            attVar = m_xmlDoc.SelectSingleNode("/FormInformation/StatusBarDetails/Statusbar/StatusBarDatas");
            try
            {
                if (attVar != null)
                {
                    fntName = attVar.Attributes.GetNamedItem("FontName").Value;
                    float.TryParse(attVar.Attributes.GetNamedItem("FontSize").Value, out fntSize);
                    bool.TryParse(attVar.Attributes.GetNamedItem("IsBold").Value, out isBold);
                    bool.TryParse(attVar.Attributes.GetNamedItem("IsItalic").Value, out isItalic);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the order-form shortcut settings that SetisOrdFrmShortCut stores: whether the
        /// radio button was checked, its name, and the check box state. Unparsable flags become
        /// false through TryParse, and a missing attribute throws and is swallowed.
        /// </summary>
        public void LoadOrerFormChangeStat(ref bool isChanged, ref string chkBoxName, ref bool isChecked)
        {
            XmlNode attVar;
            attVar = m_xmlDoc.SelectSingleNode("/FormInformation/isOrdFrmShrtCut/OrderForm/BoolValue");
            try
            {
                if (attVar != null)
                {
                    bool.TryParse(attVar.Attributes.GetNamedItem("isOrderFormChange").Value, out isChanged);
                    chkBoxName = attVar.Attributes.GetNamedItem("chkBoxName").Value;
                    bool.TryParse(attVar.Attributes.GetNamedItem("isChecked").Value, out isChecked);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the FormColumnDetails whose Name is FormName followed directly by the first grid's
        /// name, as SetColumn builds it; form frmA with grid fg1 gives frmAfg1. Every Column under
        /// all its ColumnDetails is read. All widths go to ColWidth whether visible or not,
        /// isMbpRestre ends as the last column's value, and formSize gets width and height once per
        /// column. Three columns on a 600 by 400 form give formSize [600, 400, 600, 400, 600, 400].
        /// </summary>
        public void LoadColumnDtls(string FormName, C1FlexGridClassic flexgrid, C1FlexGridClassic flexgrid1, ref List<int> ColWidth, ref string isMbpRestre, ref List<int> formSize)
        {
            string strAttrValue = null;
            string strAttrName = null;
            XmlNodeList argNodes = m_xmlDoc.SelectNodes("/FormInformation/FormColumnDetails");
            try
            {
                if (argNodes != null && !(argNodes.Count == 0))
                {
                    foreach (XmlNode nod in argNodes)
                    {
                        strAttrName = nod.Attributes.GetNamedItem("Name").Value;
                        if (strAttrName.Equals(FormName + flexgrid.Name))
                        {
                            XmlNodeList argNodes1;
                            argNodes1 = m_xmlDoc.SelectNodes("/FormInformation/FormColumnDetails[@Name='" + strAttrName + "']/ColumnDetails");
                            if (argNodes1 != null && !(argNodes1.Count == 0))
                            {
                                foreach (XmlNode nod1 in argNodes1)
                                {
                                    strAttrValue = nod1.Attributes.GetNamedItem("Name").Value;

                                    XmlNode attVar;
                                    XmlNodeList childNodes;
                                    attVar = m_xmlDoc.SelectSingleNode("/FormInformation/FormColumnDetails[@Name='" + strAttrName + "']/ColumnDetails[@Name='" + strAttrValue + "']");
                                    if (attVar != null)
                                    {
                                        childNodes = attVar.SelectNodes(".//Column");

                                        if (childNodes != null)
                                        {
                                            foreach (XmlNode node in childNodes)
                                            {
                                                int width = int.Parse(node.Attributes.GetNamedItem("Width").Value);

                                                ColWidth.Add(width);

                                                string isMBP = node.Attributes.GetNamedItem("isMBPRestore").Value;
                                                isMbpRestre = isMBP;

                                                int iWidth = int.Parse(node.Attributes.GetNamedItem("FormWidth").Value);

                                                formSize.Add(iWidth);
                                                int iHeight = int.Parse(node.Attributes.GetNamedItem("FormHeight").Value);

                                                formSize.Add(iHeight);
                                            }
                                        }
                                    }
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
        /// Fills a ColumnDetails element the caller created with one Column per grid column and
        /// adds a BackGroundImage for the current theme. It also appends to frmDnode a ColorFont
        /// entry holding the grid's colors and fonts and the form's size and position. Save and
        /// SavePos use it when they build a new Form element.
        /// </summary>
        public void Column_Save(C1FlexGridClassic Cflex, XmlDocument Doc, XmlElement ColumnDtls, XmlElement frmDnode, Form Name, bool isMBP)
        {
            for (int i = 0; i < Cflex.Cols; i++)
            {
                XmlElement node;
                node = Doc.CreateElement("Column");
                node.SetAttribute("Name", Cflex.ColumnCollection[i].Name);
                node.SetAttribute("Visible", Cflex.ColumnCollection[i].Visible.ToString());
                node.SetAttribute("Width", Cflex.ColumnCollection[i].Width.ToString());
                ColumnDtls.AppendChild(node);
                // Appending a node that is already a child moves it to the end, so repeating this
                // on each pass leaves a single ColumnDetails under frmDnode.
                frmDnode.AppendChild(ColumnDtls);
            }
            try
            {
                XmlElement BackGroundImageNode;
                BackGroundImageNode = Doc.CreateElement("BackGroundImage");
                // A theme name missing from DicTeamsettings, or a null one, throws here. The catch
                // skips only the background image, and the columns already written stay.
                BackGroundImageNode.SetAttribute("Image", MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
                ColumnDtls.AppendChild(BackGroundImageNode);
                frmDnode.AppendChild(ColumnDtls);
            }
            catch
            {
            }
            XmlElement ColorFontDetails = Doc.CreateElement("ColorFont");
            ColorFontDetails.SetAttribute("Name", Cflex.Name);

            XmlElement ColorFont = Doc.CreateElement("ColorFontDetails");
            // Colors are stored as the decimal text of Color.ToArgb.
            ColorFont.SetAttribute("HeadColor", Cflex.BackColorFixed.ToArgb().ToString());
            // Fonts are stored as name, size, bold and italic joined by colons, such as
            // FontName:8.25:True:False, with the size in the current culture's number format.
            ColorFont.SetAttribute("HeadFont", Cflex.Styles.Fixed.Font.Name + ":" + Cflex.Styles.Fixed.Font.Size + ":" + Cflex.Styles.Fixed.Font.Bold + ":" + Cflex.Styles.Fixed.Font.Italic);
            ColorFont.SetAttribute("HeadFontColor", Cflex.Styles.Fixed.ForeColor.ToArgb().ToString());
            ColorFont.SetAttribute("Font", Cflex.Font.Name + ":" + Cflex.Font.Size + ":" + Cflex.Font.Bold + ":" + Cflex.Font.Italic);
            ColorFont.SetAttribute("FontColor", Cflex.ForeColor.ToArgb().ToString());
            ColorFont.SetAttribute("BackColor", Cflex.BackColor.ToArgb().ToString());
            ColorFont.SetAttribute("BackColorAlternate", Cflex.BackColorAlternate.ToArgb().ToString());
            ColorFont.SetAttribute("GridBackColor", Cflex.BackColorBkg.ToArgb().ToString());
            ColorFont.SetAttribute("GridCellCheck", Cflex.GridLines.ToString());
            ColorFont.SetAttribute("RowSelectClr", Cflex.BackColorSel.ToArgb().ToString());
            ColorFont.SetAttribute("CellFocusClr", Cflex.Styles.Focus.BackColor.ToArgb().ToString());
            // The form's size and location are copied into each grid's entry, so a two-grid form
            // stores them twice.
            ColorFont.SetAttribute("FormWidth", Name.Size.Width.ToString());
            ColorFont.SetAttribute("FormHeight", Name.Size.Height.ToString());
            ColorFont.SetAttribute("isMBPRestre", isMBP.ToString());
            ColorFont.SetAttribute("FrmXvalue", Name.Location.X.ToString());
            ColorFont.SetAttribute("FrmYvalue", Name.Location.Y.ToString());

            ColorFontDetails.AppendChild(ColorFont);
            frmDnode.AppendChild(ColorFontDetails);
        }

        /// <summary>
        /// Rebuilds one grid's ColumnDetails and ColorFont under an existing Form element after
        /// Save or SavePos removed the old ones. Unlike Column_Save, it creates the ColumnDetails
        /// itself, places BackGroundImage before the columns, and omits Image when no theme is set.
        /// LoadCols reads columns with .//Column, so the order does not matter there.
        /// </summary>
        public void InitSave(XmlDocument doc, C1FlexGridClassic Cflex, XmlNode xmlNode, Form fName, bool isMBP)
        {
            XmlElement node = doc.CreateElement("ColumnDetails");
            node.SetAttribute("Name", Cflex.Name);
            try
            {
                XmlElement BackGroundImageNode;
                BackGroundImageNode = doc.CreateElement("BackGroundImage");
                if (!string.IsNullOrEmpty(MdiTrading.strThemes))
                {
                    BackGroundImageNode.SetAttribute("Image", MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
                }
                node.AppendChild(BackGroundImageNode);
                // If the try fails before this append, the loop below still attaches node to
                // xmlNode, so the columns are kept.
                xmlNode.AppendChild(node);
            }
            catch
            {
            }
            for (int i = 0; i < Cflex.Cols; i++)
            {
                XmlElement Colnode = doc.CreateElement("Column");
                Colnode.SetAttribute("Name", Cflex.ColumnCollection[i].Name);
                Colnode.SetAttribute("Visible", Cflex.ColumnCollection[i].Visible.ToString());
                Colnode.SetAttribute("Width", Cflex.ColumnCollection[i].Width.ToString());

                node.AppendChild(Colnode);
                xmlNode.AppendChild(node);
            }

            XmlElement ColorFontDetails = doc.CreateElement("ColorFont");
            ColorFontDetails.SetAttribute("Name", Cflex.Name);

            XmlElement ColorFont = doc.CreateElement("ColorFontDetails");
            ColorFont.SetAttribute("HeadColor", Cflex.BackColorFixed.ToArgb().ToString());
            ColorFont.SetAttribute("HeadFont", Cflex.Styles.Fixed.Font.Name + ":" + Cflex.Styles.Fixed.Font.Size + ":" + Cflex.Styles.Fixed.Font.Bold + ":" + Cflex.Styles.Fixed.Font.Italic);
            ColorFont.SetAttribute("HeadFontColor", Cflex.Styles.Fixed.ForeColor.ToArgb().ToString());
            ColorFont.SetAttribute("Font", Cflex.Font.Name + ":" + Cflex.Font.Size + ":" + Cflex.Font.Bold + ":" + Cflex.Font.Italic);
            ColorFont.SetAttribute("FontColor", Cflex.ForeColor.ToArgb().ToString());
            ColorFont.SetAttribute("BackColor", Cflex.BackColor.ToArgb().ToString());
            ColorFont.SetAttribute("BackColorAlternate", Cflex.BackColorAlternate.ToArgb().ToString());
            ColorFont.SetAttribute("GridBackColor", Cflex.BackColorBkg.ToArgb().ToString());
            ColorFont.SetAttribute("GridCellCheck", Cflex.GridLines.ToString());
            ColorFont.SetAttribute("RowSelectClr", Cflex.BackColorSel.ToArgb().ToString());
            ColorFont.SetAttribute("CellFocusClr", Cflex.Styles.Focus.BackColor.ToArgb().ToString());
            ColorFont.SetAttribute("FormWidth", fName.Size.Width.ToString());
            ColorFont.SetAttribute("FormHeight", fName.Size.Height.ToString());
            ColorFont.SetAttribute("isMBPRestre", isMBP.ToString());
            ColorFont.SetAttribute("FrmXvalue", fName.Location.X.ToString());
            ColorFont.SetAttribute("FrmYvalue", fName.Location.Y.ToString());

            ColorFontDetails.AppendChild(ColorFont);
            xmlNode.AppendChild(ColorFontDetails);
        }

        /// <summary>
        /// Writes the current theme and one form's grid layout for a workspace to the plain working
        /// file; CloseFile must follow to encrypt it. Existing ThemeName elements are swapped for
        /// ones carrying MdiTrading.strThemes. A Form with the same workspace and name gets its
        /// entries for the given grids replaced through InitSave; otherwise a new Form is built
        /// with Column_Save. An exception, such as a ThemeName or Form without Name, abandons the
        /// file write, though m_xmlDoc may already hold part of the changes.
        /// </summary>
        public void Save(Form formName, C1FlexGridClassic Cflexgrid, C1FlexGridClassic Cflexgrid1, bool isMbpRestre, string strworkSpaceName)
        {

            bool flagcf = false;
            bool flagTheme = false;

            XmlNode attVar;
            string nodeName = null;
            string themeName = null;
            string strWorkspaceName = "";

            XmlElement ThemeNode = m_xmlDoc.CreateElement("ThemeName");
            XmlElement node = m_xmlDoc.CreateElement("Form");
            XmlElement node1 = m_xmlDoc.CreateElement("Form");
            XmlElement xEle = m_xmlDoc.CreateElement("ColumnDetails");

            XmlNode oldCild;

            XmlNode xmlNode = m_xmlDoc.SelectSingleNode("/FormInformation");

            XmlNodeList argNodes = m_xmlDoc.SelectNodes("/FormInformation/ThemeName");

            try
            {
                if (argNodes != null && !(argNodes.Count == 0))
                {
                    foreach (XmlNode nod in argNodes)
                    {
                        // A ThemeName with a Name is found again by that name and removed; one
                        // with an empty Name is removed directly. Each pass then appends a
                        // ThemeName carrying the current theme.
                        themeName = nod.Attributes.GetNamedItem("Name").Value;

                        if (!string.IsNullOrEmpty(themeName))
                        {
                            flagTheme = true;

                            oldCild = m_xmlDoc.SelectSingleNode("/FormInformation/ThemeName[@Name='" + themeName + "']");
                            if (oldCild != null)
                                xmlNode.RemoveChild(oldCild);
                        }
                        else if (nod.Name == "ThemeName")
                        {
                            flagTheme = true;
                            if (nod != null)
                                xmlNode.RemoveChild(nod);
                        }
                        ThemeNode = m_xmlDoc.CreateElement("ThemeName");
                        ThemeNode.SetAttribute("Name", MdiTrading.strThemes);
                        m_xmlRoot.AppendChild(ThemeNode);
                    }
                    if (flagTheme.Equals(bool.Parse("False")))
                    {


                        ThemeNode = m_xmlDoc.CreateElement("ThemeName");
                        ThemeNode.SetAttribute("Name", MdiTrading.strThemes);
                        m_xmlRoot.AppendChild(ThemeNode);
                        flagTheme = false;
                    }
                }
                else
                {

                    // No ThemeName yet, so the first one is added.
                    ThemeNode = m_xmlDoc.CreateElement("ThemeName");
                    ThemeNode.SetAttribute("Name", MdiTrading.strThemes);
                    m_xmlRoot.AppendChild(ThemeNode);
                }
                argNodes = m_xmlDoc.SelectNodes("/FormInformation/Form");
                if (argNodes != null && !(argNodes.Count == 0))
                {
                    foreach (XmlNode nod in argNodes)
                    {
                        nodeName = nod.Attributes.GetNamedItem("Name").Value;
                        // WorkSpaceName is optional; when it is absent, the value carried from the
                        // previous Form is compared, or the empty string before any Form had one.
                        if (nod.Attributes.GetNamedItem("WorkSpaceName") != null)
                        {
                            strWorkspaceName = nod.Attributes.GetNamedItem("WorkSpaceName").Value;
                        }


                        if (strWorkspaceName.Equals(strworkSpaceName) && nodeName.Equals(formName.Name))
                        {

                            flagcf = true;
                            // The old ColumnDetails and ColorFont for each grid are found by
                            // workspace, form and grid name and detached from this Form before
                            // InitSave appends fresh ones, so repeated saves replace entries
                            // rather than pile them up.
                            attVar = m_xmlDoc.SelectSingleNode("/FormInformation/Form[@WorkSpaceName='" + strWorkspaceName + "'][@Name='" + nodeName + "']/ColumnDetails[@Name='" + Cflexgrid.Name + "']");
                            if (attVar != null)
                            {
                                string columnName = attVar.Attributes.GetNamedItem("Name").Value;
                                if (columnName.Equals(Cflexgrid.Name))
                                    nod.RemoveChild(attVar);
                            }
                            attVar = m_xmlDoc.SelectSingleNode("/FormInformation/Form[@WorkSpaceName='" + strWorkspaceName + "'][@Name='" + nodeName + "']/ColorFont[@Name='" + Cflexgrid.Name + "']");
                            if (attVar != null)
                            {
                                string columnName = attVar.Attributes.GetNamedItem("Name").Value;
                                if (columnName.Equals(Cflexgrid.Name))
                                    nod.RemoveChild(attVar);
                            }

                            InitSave(m_xmlDoc, Cflexgrid, nod, formName, isMbpRestre);

                            // Cflexgrid1 is optional, and null means a one-grid form.
                            if (Cflexgrid1 != null)
                            {
                                attVar = m_xmlDoc.SelectSingleNode("/FormInformation/Form[@WorkSpaceName='" + strWorkspaceName + "'][@Name='" + nodeName + "']/ColumnDetails[@Name='" + Cflexgrid1.Name + "']");
                                if (attVar != null)
                                {
                                    string columnName = attVar.Attributes.GetNamedItem("Name").Value;
                                    if (columnName.Equals(Cflexgrid1.Name))
                                        nod.RemoveChild(attVar);
                                }

                                attVar = null;

                                attVar = m_xmlDoc.SelectSingleNode("/FormInformation/Form[@WorkSpaceName='" + strWorkspaceName + "'][@Name='" + nodeName + "']/ColorFont[@Name='" + Cflexgrid1.Name + "']");
                                if (attVar != null)
                                {
                                    string columnName = attVar.Attributes.GetNamedItem("Name").Value;
                                    if (columnName.Equals(Cflexgrid1.Name))
                                        nod.RemoveChild(attVar);
                                }


                                InitSave(m_xmlDoc, Cflexgrid1, nod, formName, isMbpRestre);
                            }
                        }
                    }

                    // No Form matched, so a new one is built and appended to the root.
                    if (flagcf.Equals(bool.Parse("False")))
                    {

                        node = m_xmlDoc.CreateElement("Form");
                        node.SetAttribute("WorkSpaceName", strworkSpaceName);
                        node.SetAttribute("Name", formName.Name);

                        // xEle, created at the top of the method, serves the first grid only; the
                        // second grid gets its own ColumnDetails.
                        xEle.SetAttribute("Name", Cflexgrid.Name);

                        node.AppendChild(xEle);
                        m_xmlRoot.AppendChild(node);
                        flagcf = false;
                        //This method stores columns and its properties
                        Column_Save(Cflexgrid, m_xmlDoc, xEle, node, formName, isMbpRestre);
                        if (Cflexgrid1 != null)
                        {

                            XmlElement xEle2 = m_xmlDoc.CreateElement("ColumnDetails");
                            xEle2.SetAttribute("Name", Cflexgrid1.Name);

                            node.AppendChild(xEle2);
                            // node is already the root's last child, so this append only moves it
                            // to the same place.
                            m_xmlRoot.AppendChild(node);
                            Column_Save(Cflexgrid1, m_xmlDoc, xEle2, node, formName, isMbpRestre);
                        }
                    }
                }
                else
                {

                    // The document has no Form elements yet, so the construction matches the
                    // no-match case, using node1.
                    node1 = m_xmlDoc.CreateElement("Form");
                    node1.SetAttribute("WorkSpaceName", strworkSpaceName);
                    node1.SetAttribute("Name", formName.Name);

                    XmlElement xEle2 = m_xmlDoc.CreateElement("ColumnDetails");
                    xEle2.SetAttribute("Name", Cflexgrid.Name);

                    node1.AppendChild(xEle2);
                    m_xmlRoot.AppendChild(node1);
                    Column_Save(Cflexgrid, m_xmlDoc, xEle2, node1, formName, isMbpRestre);
                    if (Cflexgrid1 != null)
                    {
                        XmlElement xEle3 = m_xmlDoc.CreateElement("ColumnDetails");
                        xEle3.SetAttribute("Name", Cflexgrid1.Name);

                        node1.AppendChild(xEle3);
                        m_xmlRoot.AppendChild(node1);
                        Column_Save(Cflexgrid1, m_xmlDoc, xEle3, node1, formName, isMbpRestre);
                    }
                }
                // Only the plain file is written; the encrypted store changes when CloseFile runs.
                m_xmlDoc.Save(m_FileName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses the same update-or-create logic as Save but leaves ThemeName elements alone. It
        /// matches and names the Form by the frmName argument instead of formName.Name. formName
        /// still supplies the size and position written into each ColorFont entry.
        /// </summary>
        public void SavePos(string frmName, Form formName, C1FlexGridClassic Cflexgrid, C1FlexGridClassic Cflexgrid1, bool isMbpRestre, string strworkSpaceName)
        {
            bool flag = false;
            XmlNode attVar;
            string nodeName = null;
            string strWorkspaceName = "";

            //node and node1 is used to create the xmldoc
            XmlElement node = m_xmlDoc.CreateElement("Form");
            XmlElement node1 = m_xmlDoc.CreateElement("Form");
            XmlElement xEle = m_xmlDoc.CreateElement("ColumnDetails");

            //argNodes is used to get the values from the xml 
            //i.e used to compare whether the formname and gridname already exist ot not
            XmlNodeList argNodes = m_xmlDoc.SelectNodes("/FormInformation/Form");
            try
            {
                if (argNodes != null && !(argNodes.Count == 0))
                {
                    foreach (XmlNode nod in argNodes)
                    {
                        nodeName = nod.Attributes.GetNamedItem("Name").Value;
                        if (nod.Attributes.GetNamedItem("WorkSpaceName") != null)
                        {
                            strWorkspaceName = nod.Attributes.GetNamedItem("WorkSpaceName").Value;
                        }
                        // A match needs both the workspace and frmName; the carried-over workspace
                        // value from a previous Form applies as in Save.
                        if (strWorkspaceName.Equals(strworkSpaceName) && nodeName.Equals(frmName))
                        {
                            flag = true;
                            attVar = m_xmlDoc.SelectSingleNode("/FormInformation/Form[@WorkSpaceName='" + strWorkspaceName + "'][@Name='" + nodeName + "']/ColumnDetails[@Name='" + Cflexgrid.Name + "']");
                            if (attVar != null)
                            {
                                string columnName = attVar.Attributes.GetNamedItem("Name").Value;
                                if (columnName.Equals(Cflexgrid.Name))
                                    nod.RemoveChild(attVar);
                            }
                            attVar = m_xmlDoc.SelectSingleNode("/FormInformation/Form[@WorkSpaceName='" + strWorkspaceName + "'][@Name='" + nodeName + "']/ColorFont[@Name='" + Cflexgrid.Name + "']");
                            if (attVar != null)
                            {
                                string columnName = attVar.Attributes.GetNamedItem("Name").Value;
                                if (columnName.Equals(Cflexgrid.Name))
                                    nod.RemoveChild(attVar);
                            }

                            InitSave(m_xmlDoc, Cflexgrid, nod, formName, isMbpRestre);

                            if (Cflexgrid1 != null)
                            {
                                attVar = m_xmlDoc.SelectSingleNode("/FormInformation/Form[@WorkSpaceName='" + strWorkspaceName + "'][@Name='" + nodeName + "']/ColumnDetails[@Name='" + Cflexgrid1.Name + "']");
                                if (attVar != null)
                                {
                                    string columnName = attVar.Attributes.GetNamedItem("Name").Value;
                                    if (columnName.Equals(Cflexgrid1.Name))
                                        nod.RemoveChild(attVar);
                                }

                                attVar = null;
                                attVar = m_xmlDoc.SelectSingleNode("/FormInformation/Form[@WorkSpaceName='" + strWorkspaceName + "'][@Name='" + nodeName + "']/ColorFont[@Name='" + Cflexgrid1.Name + "']");
                                if (attVar != null)
                                {
                                    string columnName = attVar.Attributes.GetNamedItem("Name").Value;
                                    if (columnName.Equals(Cflexgrid1.Name))
                                        nod.RemoveChild(attVar);
                                }

                                InitSave(m_xmlDoc, Cflexgrid1, nod, formName, isMbpRestre);
                            }

                        }
                    }

                    // No Form matched this workspace and frmName, so a new one is created under
                    // the root.
                    if (flag.Equals(bool.Parse("False")))
                    {
                        node = m_xmlDoc.CreateElement("Form");
                        node.SetAttribute("WorkSpaceName", strworkSpaceName);
                        node.SetAttribute("Name", frmName);

                        xEle.SetAttribute("Name", Cflexgrid.Name);

                        node.AppendChild(xEle);
                        m_xmlRoot.AppendChild(node);
                        flag = false;
                        Column_Save(Cflexgrid, m_xmlDoc, xEle, node, formName, isMbpRestre);
                        if (Cflexgrid1 != null)
                        {

                            XmlElement xEle2 = m_xmlDoc.CreateElement("ColumnDetails");
                            xEle2.SetAttribute("Name", Cflexgrid1.Name);

                            node.AppendChild(xEle2);
                            m_xmlRoot.AppendChild(node);
                            Column_Save(Cflexgrid1, m_xmlDoc, xEle2, node, formName, isMbpRestre);
                        }
                    }
                }
                else
                {
                    node1 = m_xmlDoc.CreateElement("Form");
                    node1.SetAttribute("WorkSpaceName", strworkSpaceName);
                    node1.SetAttribute("Name", frmName);

                    XmlElement xEle2 = m_xmlDoc.CreateElement("ColumnDetails");
                    xEle2.SetAttribute("Name", Cflexgrid.Name);

                    node1.AppendChild(xEle2);
                    m_xmlRoot.AppendChild(node1);
                    Column_Save(Cflexgrid, m_xmlDoc, xEle2, node1, formName, isMbpRestre);
                    if (Cflexgrid1 != null)
                    {
                        XmlElement xEle3 = m_xmlDoc.CreateElement("ColumnDetails");
                        xEle3.SetAttribute("Name", Cflexgrid1.Name);

                        node1.AppendChild(xEle3);
                        m_xmlRoot.AppendChild(node1);
                        Column_Save(Cflexgrid1, m_xmlDoc, xEle3, node1, formName, isMbpRestre);
                    }
                }
                // Written to the plain working file only; CloseFile encrypts it.
                m_xmlDoc.Save(m_FileName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The FrmDet argument is ignored and a new FormColumnDetails named form name plus first
        /// grid name is built. The second grid's ColumnDetails is named after the grid alone,
        /// whatever status holds, so a later update finds and replaces it.
        /// </summary>
        public void SetColumn(XmlElement FrmDet, XmlDocument doc, XmlNode Xnod, C1FlexGridClassic c1Flex, Form frmName, bool isMBP, C1FlexGridClassic c1Flex1)
        {
            FrmDet = doc.CreateElement("FormColumnDetails");
            FrmDet.SetAttribute("Name", frmName.Name + c1Flex.Name);

            //Outer Node
            XmlElement Node = doc.CreateElement("ColumnDetails");
            Node.SetAttribute("Name", c1Flex.Name);
            FrmDet.AppendChild(Node);
            // FrmDet is attached to Xnod before its columns are built; children appended
            // afterwards still land in the document.
            Xnod.AppendChild(FrmDet);
            //For Column in table for first Grid       
            for (int i = 0; i < c1Flex.Cols; i++)
            {
                XmlElement Colnode = doc.CreateElement("Column");
                Colnode.SetAttribute("Name", c1Flex.ColumnCollection[i].Name);
                Colnode.SetAttribute("Visible", c1Flex.ColumnCollection[i].Visible.ToString());
                Colnode.SetAttribute("Width", c1Flex.ColumnCollection[i].Width.ToString());
                // Each Column also carries the MBP flag and the form size, which is how
                // LoadColumnDtls reads them back column by column.
                Colnode.SetAttribute("isMBPRestore", isMBP.ToString());
                Colnode.SetAttribute("FormWidth", frmName.Size.Width.ToString());
                Colnode.SetAttribute("FormHeight", frmName.Size.Height.ToString());
                Node.AppendChild(Colnode);

            }


            if (c1Flex1 != null)
            {
                //For Column in table for second Grid
                XmlElement Node1 = doc.CreateElement("ColumnDetails");
                // The bare grid name is used in both cases, since a later save removes the entry
                // by that name before InitColumn adds it again.
                if (status == true)
                {
                    Node1.SetAttribute("Name", c1Flex1.Name);
                }
                else
                {
                    Node1.SetAttribute("Name", c1Flex1.Name);
                }
                FrmDet.AppendChild(Node1);
                // FrmDet is already Xnod's last child, so this append only moves it to the same
                // place.
                Xnod.AppendChild(FrmDet);
                for (int i = 0; i < c1Flex1.Cols; i++)
                {
                    XmlElement Colnode = doc.CreateElement("Column");
                    Colnode.SetAttribute("Name", c1Flex1.ColumnCollection[i].Name);
                    Colnode.SetAttribute("Visible", c1Flex1.ColumnCollection[i].Visible.ToString());
                    Colnode.SetAttribute("Width", c1Flex1.ColumnCollection[i].Width.ToString());
                    Colnode.SetAttribute("isMBPRestore", isMBP.ToString());
                    Colnode.SetAttribute("FormWidth", frmName.Size.Width.ToString());
                    Colnode.SetAttribute("FormHeight", frmName.Size.Height.ToString());
                    Node1.AppendChild(Colnode);

                }
            }

        }

        /// <summary>
        /// Appends one grid's ColumnDetails, with a Column for each grid column, under an existing
        /// FormColumnDetails node. The element is attached inside the loop, so a grid with zero
        /// columns adds nothing at all.
        /// </summary>
        public void InitColumn(XmlDocument Doc, C1FlexGridClassic Cflex, Form Name, bool isMBP, XmlNode Node)
        {
            //Outer Node
            XmlElement Node1 = Doc.CreateElement("ColumnDetails");
            Node1.SetAttribute("Name", Cflex.Name);

            for (int i = 0; i < Cflex.Cols; i++)
            {
                //For Column in table for first Grid
                XmlElement Colnode = Doc.CreateElement("Column");
                Colnode.SetAttribute("Name", Cflex.ColumnCollection[i].Name);
                Colnode.SetAttribute("Visible", Cflex.ColumnCollection[i].Visible.ToString());
                Colnode.SetAttribute("Width", Cflex.ColumnCollection[i].Width.ToString());
                Colnode.SetAttribute("isMBPRestore", isMBP.ToString());
                Colnode.SetAttribute("FormWidth", Name.Size.Width.ToString());
                Colnode.SetAttribute("FormHeight", Name.Size.Height.ToString());
                Node1.AppendChild(Colnode);
                Node.AppendChild(Node1);
            }

        }

        /// <summary>
        /// A null second grid (a one-grid screen) stores the first grid's columns alone, as
        /// SetColumn does.
        /// </summary>
        public void setColumnDetails(C1FlexGridClassic c1FlexGrid, C1FlexGridClassic c1FlexGrid1, Form formName, bool isMBPRestore)
        {
            bool flag = false;
            XmlElement FrmDet = m_xmlDoc.CreateElement("FormColumnDetails");
            XmlNode attVar;
            // Stores column visibility, widths, the MBP flag and the form size per form and first
            // grid, and saves to the plain file only.
            XmlNodeList argNodes = m_xmlDoc.SelectNodes("/FormInformation/FormColumnDetails");

            try
            {
                if (argNodes != null && !(argNodes.Count == 0))
                {
                    foreach (XmlNode nod in argNodes)
                    {
                        string nodeName = nod.Attributes.GetNamedItem("Name").Value;

                        // Each FormColumnDetails named form name plus first grid name is
                        // refreshed: the old ColumnDetails for both grids are removed, then
                        // InitColumn adds current ones.
                        if (nodeName.Equals(formName.Name + c1FlexGrid.Name))
                        {

                            flag = true;
                            attVar = m_xmlDoc.SelectSingleNode("/FormInformation/FormColumnDetails[@Name='" + nodeName + "']/ColumnDetails[@Name='" + c1FlexGrid.Name + "']");
                            if (attVar != null)
                            {
                                string columnName = attVar.Attributes.GetNamedItem("Name").Value;
                                if (columnName.Equals(c1FlexGrid.Name))
                                    nod.RemoveChild(attVar);
                            }

                            attVar = null;
                            // Without a second grid the lookup is skipped, so only the first
                            // grid's entry is replaced.
                            attVar = c1FlexGrid1 == null ? null : m_xmlDoc.SelectSingleNode("/FormInformation/FormColumnDetails[@Name='" + nodeName + "']/ColumnDetails[@Name='" + c1FlexGrid1.Name + "']");
                            if (attVar != null)
                            {
                                string columnName = attVar.Attributes.GetNamedItem("Name").Value;
                                if (columnName.Equals(c1FlexGrid1.Name))
                                    nod.RemoveChild(attVar);
                            }
                            InitColumn(m_xmlDoc, c1FlexGrid, formName, isMBPRestore, nod);
                            if (c1FlexGrid1 != null)
                            {
                                InitColumn(m_xmlDoc, c1FlexGrid1, formName, isMBPRestore, nod);
                            }
                        }
                    }
                    if (flag.Equals(bool.Parse("False")))
                    {
                        // No entry for this form and grid yet, so SetColumn appends a new
                        // FormColumnDetails to the root.
                        SetColumn(FrmDet, m_xmlDoc, m_xmlRoot, c1FlexGrid, formName, isMBPRestore, c1FlexGrid1);

                    }
                    // status records only that some entries existed, whether or not this form was
                    // among them.
                    status = true;
                }
                else
                {
                    status = false;
                    SetColumn(FrmDet, m_xmlDoc, m_xmlRoot, c1FlexGrid, formName, isMBPRestore, c1FlexGrid1);

                }
                // Written to the plain file only; CloseFile encrypts it.
                m_xmlDoc.Save(m_FileName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Creates a new FormPositionDetails for the form under Xnod, holding FormPosition and
        /// FormPosVal. With isPos it stores xpos and ypos; otherwise it stores the form's current
        /// Location. isItalic comes from the form's font, while isBold is the caller's value.
        /// setFormPosition passes m_xmlDoc as doc, which matches the document FormPosVal is created
        /// from.
        /// </summary>
        public void position(XmlDocument doc, XmlNode Xnod, Form frmName, bool isPos, int xpos, int ypos, bool isBold)
        {
            XmlElement FrmDet = doc.CreateElement("FormPositionDetails");
            FrmDet.SetAttribute("FormName", frmName.Name);
            //For Column in table for first Grid
            XmlElement Colnode = doc.CreateElement("FormPosition");
            FrmDet.AppendChild(Colnode);
            Xnod.AppendChild(FrmDet);
            XmlElement Colnode1 = m_xmlDoc.CreateElement("FormPosVal");
            if (isPos)
            {
                Colnode1.SetAttribute("FormXvalue", xpos.ToString());
                Colnode1.SetAttribute("FormYvalue", ypos.ToString());
            }
            else
            {
                Colnode1.SetAttribute("FormXvalue", frmName.Location.X.ToString());
                Colnode1.SetAttribute("FormYvalue", frmName.Location.Y.ToString());
            }
            Colnode1.SetAttribute("isItalic", frmName.Font.Italic.ToString());
            Colnode1.SetAttribute("isBold", isBold.ToString());
            Colnode.AppendChild(Colnode1);
        }

        /// <summary>
        /// Stores one form's position and font flags. Every FormPositionDetails whose FormName
        /// matches form.Name gets its FormPosition replaced; when none matches, position adds a new
        /// entry. Saves to the plain file only, and exceptions are swallowed.
        /// </summary>
        public void setFormPosition(Form form, bool isBold, int xPosition, int yPosition, bool isNwPos)
        {

            bool flag = false;
            XmlElement FrmDet = m_xmlDoc.CreateElement("FormPositionDetails");
            XmlNode attVar;
            XmlNodeList argNodes = m_xmlDoc.SelectNodes("/FormInformation/FormPositionDetails");

            try
            {
                if (argNodes != null && !(argNodes.Count == 0))
                {
                    foreach (XmlNode node in argNodes)
                    {
                        string nodeName = node.Attributes.GetNamedItem("FormName").Value;

                        if (nodeName.Equals(form.Name))
                        {
                            flag = true;
                            attVar = null;
                            attVar = m_xmlDoc.SelectSingleNode("/FormInformation/FormPositionDetails[@FormName='" + nodeName + "']/FormPosition");
                            if (attVar != null)
                            {
                                node.RemoveChild(attVar);
                            }

                            XmlElement Colnode = m_xmlDoc.CreateElement("FormPosition");
                            XmlElement Colnode1 = m_xmlDoc.CreateElement("FormPosVal");
                            // isNwPos chooses the given coordinates over the form's current
                            // Location, as position does.
                            if (isNwPos)
                            {
                                Colnode1.SetAttribute("FormXvalue", xPosition.ToString());
                                Colnode1.SetAttribute("FormYvalue", yPosition.ToString());
                            }
                            else
                            {
                                Colnode1.SetAttribute("FormXvalue", form.Location.X.ToString());
                                Colnode1.SetAttribute("FormYvalue", form.Location.Y.ToString());
                            }
                            Colnode1.SetAttribute("isItalic", form.Font.Italic.ToString());
                            Colnode1.SetAttribute("isBold", isBold.ToString());
                            Colnode.AppendChild(Colnode1);
                            node.AppendChild(Colnode);
                        }
                    }
                    if (flag.Equals(bool.Parse("False")))
                    {
                        position(m_xmlDoc, m_xmlRoot, form, isNwPos, xPosition, yPosition, isBold);
                    }
                }
                else
                {
                    position(m_xmlDoc, m_xmlRoot, form, isNwPos, xPosition, yPosition, isBold);
                }
                m_xmlDoc.Save(m_FileName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the status strip's font under StatusBarDetails. When such elements exist, each
        /// one receives a new Statusbar with this strip's font, and only one whose StatusStripName
        /// matches has its old Statusbar removed first. LoadStatusBarFont reads back the first
        /// StatusBarDatas in the document.
        /// </summary>
        public void setStatusBarDtls(StatusStrip statusStrip)
        {
            XmlNode attVar;
            XmlNodeList argNodes = m_xmlDoc.SelectNodes("/FormInformation/StatusBarDetails");

            try
            {
                if (argNodes != null && !(argNodes.Count == 0))
                {
                    foreach (XmlNode node in argNodes)
                    {
                        string nodeName = node.Attributes.GetNamedItem("StatusStripName").Value;

                        if (nodeName.Equals(statusStrip.Name))
                        {
                            attVar = m_xmlDoc.SelectSingleNode("/FormInformation/StatusBarDetails[@StatusStripName='" + nodeName + "']/Statusbar");
                            if (attVar != null)
                            {
                                node.RemoveChild(attVar);
                            }
                        }

                        XmlElement Colnode = m_xmlDoc.CreateElement("Statusbar");
                        XmlElement statusStripData = m_xmlDoc.CreateElement("StatusBarDatas");
                        statusStripData.SetAttribute("FontName", statusStrip.Font.Name.ToString());
                        // FontSize is written in the current culture's number format, the same
                        // format LoadStatusBarFont's TryParse expects.
                        statusStripData.SetAttribute("FontSize", statusStrip.Font.Size.ToString());
                        statusStripData.SetAttribute("IsBold", statusStrip.Font.Bold.ToString());
                        statusStripData.SetAttribute("IsItalic", statusStrip.Font.Italic.ToString());
                        Colnode.AppendChild(statusStripData);
                        node.AppendChild(Colnode);
                    }
                }
                else
                {
                    // First call: creates the StatusBarDetails named after this strip. Later calls
                    // never add a second one, whichever strip they receive.
                    XmlElement FrmDet = m_xmlDoc.CreateElement("StatusBarDetails");
                    FrmDet.SetAttribute("StatusStripName", statusStrip.Name);

                    XmlElement Colnode = m_xmlDoc.CreateElement("Statusbar");
                    FrmDet.AppendChild(Colnode);
                    m_xmlRoot.AppendChild(FrmDet);

                    XmlElement statusStripData = m_xmlDoc.CreateElement("StatusBarDatas");
                    statusStripData.SetAttribute("FontName", statusStrip.Font.Name.ToString());
                    statusStripData.SetAttribute("FontSize", statusStrip.Font.Size.ToString());
                    statusStripData.SetAttribute("IsBold", statusStrip.Font.Bold.ToString());
                    statusStripData.SetAttribute("IsItalic", statusStrip.Font.Italic.ToString());
                    Colnode.AppendChild(statusStripData);
                }

                m_xmlDoc.Save(m_FileName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Follows the setStatusBarDtls pattern for the panel font, under IntradayTotalDetails,
        /// Panel and PanelDatas, which LoadPanelFont reads back. Every existing
        /// IntradayTotalDetails gets a new Panel, and only a matching one loses its old Panel
        /// first.
        /// </summary>
        public void setPanelDtls(Panel totalPanel)
        {
            XmlNode attVar;
            XmlNodeList argNodes = m_xmlDoc.SelectNodes("/FormInformation/IntradayTotalDetails");

            try
            {
                if (argNodes != null && !(argNodes.Count == 0))
                {
                    foreach (XmlNode node in argNodes)
                    {
                        string nodeName = node.Attributes.GetNamedItem("IntradayTotalName").Value;

                        if (nodeName.Equals(totalPanel.Name))
                        {
                            attVar = m_xmlDoc.SelectSingleNode("/FormInformation/IntradayTotalDetails[@IntradayTotalName='" + nodeName + "']/Panel");
                            if (attVar != null)
                            {
                                node.RemoveChild(attVar);
                            }
                        }

                        XmlElement Colnode = m_xmlDoc.CreateElement("Panel");
                        XmlElement panelData = m_xmlDoc.CreateElement("PanelDatas");
                        panelData.SetAttribute("FontName", totalPanel.Font.Name.ToString());
                        panelData.SetAttribute("FontSize", totalPanel.Font.Size.ToString());
                        panelData.SetAttribute("IsBold", totalPanel.Font.Bold.ToString());
                        panelData.SetAttribute("IsItalic", totalPanel.Font.Italic.ToString());
                        Colnode.AppendChild(panelData);
                        node.AppendChild(Colnode);
                    }
                }
                else
                {
                    XmlElement FrmDet = m_xmlDoc.CreateElement("IntradayTotalDetails");
                    FrmDet.SetAttribute("IntradayTotalName", totalPanel.Name);

                    XmlElement Colnode = m_xmlDoc.CreateElement("Panel");
                    FrmDet.AppendChild(Colnode);
                    m_xmlRoot.AppendChild(FrmDet);

                    XmlElement statusStripData = m_xmlDoc.CreateElement("PanelDatas");
                    statusStripData.SetAttribute("FontName", totalPanel.Font.Name.ToString());
                    statusStripData.SetAttribute("FontSize", totalPanel.Font.Size.ToString());
                    statusStripData.SetAttribute("IsBold", totalPanel.Font.Bold.ToString());
                    statusStripData.SetAttribute("IsItalic", totalPanel.Font.Italic.ToString());
                    Colnode.AppendChild(statusStripData);
                }

                m_xmlDoc.Save(m_FileName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the first PanelDatas in the document. An unparsable size or flag is set to 0 or
        /// false by TryParse, and a missing attribute throws and is swallowed.
        /// </summary>
        public void LoadPanelFont(ref string fntName, ref float fntSize, ref bool isBold, ref bool isItalic)
        {
            XmlNode attVar;
            attVar = m_xmlDoc.SelectSingleNode("/FormInformation/IntradayTotalDetails/Panel/PanelDatas");
            try
            {
                if (attVar != null)
                {
                    fntName = attVar.Attributes.GetNamedItem("FontName").Value;
                    float.TryParse(attVar.Attributes.GetNamedItem("FontSize").Value, out fntSize);
                    bool.TryParse(attVar.Attributes.GetNamedItem("IsBold").Value, out isBold);
                    bool.TryParse(attVar.Attributes.GetNamedItem("IsItalic").Value, out isItalic);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the order-form shortcut choice. Every existing isOrdFrmShrtCut element has its
        /// OrderForm replaced, whatever name it records. The first call instead creates one whose
        /// isOrdFrmShrtCut attribute is the radio button's name, which also goes into chkBoxName.
        /// </summary>
        public void SetisOrdFrmShortCut(RadioButton isOrdFmShrtcutChange, CheckBox chkChecked)
        {
            XmlNode attVar;
            XmlNodeList argNodes = m_xmlDoc.SelectNodes("/FormInformation/isOrdFrmShrtCut");

            try
            {
                if (argNodes != null && !(argNodes.Count == 0))
                {
                    foreach (XmlNode node in argNodes)
                    {
                        string nodeName = node.Attributes.GetNamedItem("isOrdFrmShrtCut").Value;

                        // nodeName is this element's own attribute value, so the XPath looks for
                        // an OrderForm under an element carrying that value.
                        attVar = m_xmlDoc.SelectSingleNode("/FormInformation/isOrdFrmShrtCut[@isOrdFrmShrtCut='" + nodeName + "']/OrderForm");
                        if (attVar != null)
                        {
                            node.RemoveChild(attVar);
                        }

                        XmlElement Colnode = m_xmlDoc.CreateElement("OrderForm");
                        XmlElement Colnode1 = m_xmlDoc.CreateElement("BoolValue");
                        Colnode1.SetAttribute("isOrderFormChange", isOrdFmShrtcutChange.Checked.ToString());
                        Colnode1.SetAttribute("chkBoxName", isOrdFmShrtcutChange.Name);
                        Colnode1.SetAttribute("isChecked", chkChecked.Checked.ToString());
                        Colnode.AppendChild(Colnode1);
                        node.AppendChild(Colnode);
                    }
                }
                else
                {
                    XmlElement FrmDet = m_xmlDoc.CreateElement("isOrdFrmShrtCut");
                    FrmDet.SetAttribute("isOrdFrmShrtCut", isOrdFmShrtcutChange.Name);

                    XmlElement Colnode = m_xmlDoc.CreateElement("OrderForm");
                    FrmDet.AppendChild(Colnode);
                    m_xmlRoot.AppendChild(FrmDet);

                    XmlElement Colnode1 = m_xmlDoc.CreateElement("BoolValue");
                    Colnode1.SetAttribute("isOrderFormChange", isOrdFmShrtcutChange.Checked.ToString());
                    Colnode1.SetAttribute("chkBoxName", isOrdFmShrtcutChange.Name);
                    Colnode1.SetAttribute("isChecked", chkChecked.Checked.ToString());
                    Colnode.AppendChild(Colnode1);
                }
                m_xmlDoc.Save(m_FileName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resets grid colors to fixed defaults in memory, using the same ARGB values for both
        /// grids and skipping a null grid. Nothing is read from or written to the settings
        /// document.
        /// </summary>
        public void setDefaultColorSetting(C1FlexGridClassic cFlex, C1FlexGridClassic cFlex1, ToolStrip tootStrip, ToolStrip toolStrip1)
        {
            if (cFlex != null)
            {
                cFlex.BackColor = Color.FromArgb(-1);
                cFlex.BackColorAlternate = Color.FromArgb(-1969666);
                cFlex.BackColorBkg = Color.FromArgb(-1969666);
                cFlex.BackColorFixed = Color.DarkGray;
                cFlex.BackColorSel = Color.FromArgb(-6751336);
            }

            if (cFlex1 != null)
            {
                cFlex1.BackColor = Color.FromArgb(-1);
                cFlex1.BackColorAlternate = Color.FromArgb(-1969666);
                cFlex1.BackColorBkg = Color.FromArgb(-1969666);
                cFlex1.BackColorFixed = Color.DarkGray;
                cFlex1.BackColorSel = Color.FromArgb(-6751336);
            }
        }

        /// <summary>
        /// Replaces the saved IndexViewReport rows with the records in m_arDispRecs and persists
        /// the document through CloseFile, so unlike the other save methods it encrypts at once.
        /// Errors are logged; one raised before CloseFile leaves the encrypted store as it was.
        /// </summary>
        public void saveIndexViewReport(Dictionary<int, CiRecord> m_arDispRecs)
        {
            try
            {
                XmlElement xemlNode = null;
                XmlNode oldCild = m_xmlDoc.SelectSingleNode("/FormInformation/IndexViewReport");
                if (oldCild != null)
                {
                    // The loop body runs only when the element has children. RemoveAll clears its
                    // children and attributes, and the cleared document is written to the plain
                    // file.
                    foreach (object obj in oldCild.ChildNodes)
                    {
                        XmlNode tempNod = (XmlNode)obj;
                        oldCild.RemoveAll();
                        m_xmlDoc.Save(m_FileName);
                    }
                }
                // A first save creates the element, fills it and appends it to the root; later
                // saves refill the cleared element, so there is a single IndexViewReport.
                if (oldCild == null)
                {
                    xemlNode = m_xmlDoc.CreateElement("IndexViewReport");
                    foreach (var item in m_arDispRecs.Values)
                    {
                        XmlElement xRow = m_xmlDoc.CreateElement("Row");
                        // ToUpper is called on p_Exchange and p_strName, so a null in either
                        // throws and is logged before the final save.
                        xRow.SetAttribute("Exchange", item.p_Exchange.ToUpper());
                        xRow.SetAttribute("Index", item.p_strName.ToUpper());
                        // IndexKey is written as integer text so LoadIndex and LoadIndexViewReport
                        // can parse it back.
                        xRow.SetAttribute("IndexKey", item.p_Key.ToString());
                        xRow.SetAttribute("Series", item.p_strSeries);
                        xRow.SetAttribute("Ric", item.p_RIC);
                        xRow.SetAttribute("InstType", item.p_instType);
                        xRow.SetAttribute("Strike", item.p_strikePrice);
                        xRow.SetAttribute("Expiry", item.p_expDate);
                        xRow.SetAttribute("OptType", item.p_optType);
                        xRow.SetAttribute("ScripCode", item.p_strScripcode);
                        xRow.SetAttribute("Exchange", item.p_Exchange);
                        xRow.SetAttribute("IsSecurity", item.is_security.ToString());
                        xemlNode.AppendChild(xRow);
                    }
                    m_xmlRoot.AppendChild(xemlNode);
                }
                else
                {
                    // Existing element: the new rows go into the element cleared above.
                    xemlNode = (XmlElement)oldCild;
                    foreach (var item in m_arDispRecs.Values)
                    {
                        XmlElement xRow = m_xmlDoc.CreateElement("Row");
                        xRow.SetAttribute("Exchange", item.p_Exchange.ToUpper());
                        xRow.SetAttribute("Index", item.p_strName.ToUpper());

                        xRow.SetAttribute("IndexKey", item.p_Key.ToString());
                        xRow.SetAttribute("Series", item.p_strSeries);
                        xRow.SetAttribute("Ric", item.p_RIC);
                        xRow.SetAttribute("InstType", item.p_instType);
                        xRow.SetAttribute("Strike", item.p_strikePrice);
                        xRow.SetAttribute("Expiry", item.p_expDate);
                        xRow.SetAttribute("OptType", item.p_optType);
                        xRow.SetAttribute("ScripCode", item.p_strScripcode);
                        xRow.SetAttribute("Exchange", item.p_Exchange);
                        xRow.SetAttribute("IsSecurity", item.is_security.ToString());
                                             

                        xemlNode.AppendChild(xRow);
                    }              

                }
                m_xmlDoc.Save(m_FileName);
                // CloseFile writes the plain file again, encrypts it over the per-user file and
                // deletes the plain copy.
                CloseFile();
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, " Error in saveindexview Forminfo  : " + ex.Message);
            }
        }

        /// <summary>
        /// Replaces the caller's dictionary contents with the rows saved by saveIndexViewReport,
        /// reading only Exchange, Index and IndexKey, unlike LoadIndex. The dictionary is cleared
        /// once per IndexViewReport element, so with several only the last one's rows remain. With
        /// none, the dictionary is left untouched.
        /// </summary>
        public void LoadIndexViewReport(ref Dictionary<int, CiRecord> m_arDispRecs)
        {
            XmlNodeList argNodes = m_xmlDoc.SelectNodes("/FormInformation/IndexViewReport");

            try
            {
                if (argNodes != null)
                {
                    foreach (XmlNode node in argNodes)
                    {
                        m_arDispRecs.Clear();
                        XmlNodeList nodeList;
                        CiRecord ciRec;
                        nodeList = node.SelectNodes(".//Row");
                        foreach (XmlNode node1 in nodeList)
                        {
                            ciRec = new CiRecord();
                            ciRec.p_Exchange = node1.Attributes.GetNamedItem("Exchange").Value;
                            ciRec.p_strName = node1.Attributes.GetNamedItem("Index").Value;
                            ciRec.p_Key = int.Parse(node1.Attributes.GetNamedItem("IndexKey").Value);
                            // A duplicate or unparsable IndexKey throws into the empty catch,
                            // leaving the rows read so far.
                            m_arDispRecs.Add(ciRec.p_Key, ciRec);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the form's width, height and location to FormProperty.xml in the application
        /// folder, a plain XML file kept apart from the encrypted settings. A FormName child with
        /// the same Name is rewritten in place; otherwise a new one is added. Success and errors
        /// are both reported to the user in a message box rather than logged.
        /// </summary>
        public void formPropertiesSave(Form frmdetails)
        {
            try
            {
                bool flag = false;
                /*Storing Form Details*/
                XmlDocument objdoc = new XmlDocument();
                objdoc.XmlResolver = null;

                if (File.Exists(MdiTrading.AppPath + "\\FormProperty.xml"))
                {
                    objdoc.Load(MdiTrading.AppPath + "\\FormProperty.xml");
                }
                else
                {
                    m_fstream = new FileStream("formProperty.xml", FileMode.Create,
                                               FileAccess.ReadWrite, FileShare.ReadWrite);
                    m_fstream.Close();

                    XmlElement xEle = objdoc.CreateElement("FormProperty");
                    objdoc.PrependChild(xEle);
                    objdoc.Save(MdiTrading.AppPath + "\\FormProperty.xml");
                }

                // Each child of the root must have a Name attribute; a child without one, or a
                // non-element child, throws, and the error is shown.
                foreach (XmlNode xEle1 in objdoc.DocumentElement.ChildNodes)
                {
                    if (xEle1.Attributes.GetNamedItem("Name").Value == frmdetails.Name)
                    {
                        flag = true;
                        break;
                    }
                }


                if (!flag)
                {
                    /*Inserting new form*/
                    XmlNode oldChild = objdoc.DocumentElement.LastChild;
                    XmlElement EleNew = objdoc.CreateElement("FormName");
                    EleNew.SetAttribute("Name", frmdetails.Name);
                    XmlNode tempnode = objdoc.CreateElement("Width");
                    tempnode.InnerText = frmdetails.Width.ToString();
                    EleNew.AppendChild(tempnode);
                    tempnode = objdoc.CreateElement("Height");
                    tempnode.InnerText = frmdetails.Height.ToString();
                    EleNew.AppendChild(tempnode);
                    tempnode = objdoc.CreateElement("XPosition");
                    tempnode.InnerText = frmdetails.Location.X.ToString();
                    EleNew.AppendChild(tempnode);
                    tempnode = objdoc.CreateElement("YPosition");
                    tempnode.InnerText = frmdetails.Location.Y.ToString();
                    EleNew.AppendChild(tempnode);

                    objdoc.DocumentElement.InsertAfter(EleNew, oldChild);
                    objdoc.Save(MdiTrading.AppPath + "\\FormProperty.xml");
                }
                else
                {
                    /*Updating existing form*/
                    foreach (XmlElement xEle in objdoc.DocumentElement.ChildNodes)
                    {
                        if (xEle.Attributes.GetNamedItem("Name").Value == frmdetails.Name)
                        {
                            // RemoveAll also drops the Name attribute, which is why Name is set
                            // again before the child elements are rebuilt.
                            xEle.RemoveAll();
                            xEle.SetAttribute("Name", frmdetails.Name);
                            XmlNode tempnode = objdoc.CreateElement("Width");
                            tempnode.InnerText = frmdetails.Width.ToString();
                            xEle.AppendChild(tempnode);
                            tempnode = objdoc.CreateElement("Height");
                            tempnode.InnerText = frmdetails.Height.ToString();
                            xEle.AppendChild(tempnode);
                            tempnode = objdoc.CreateElement("XPosition");
                            tempnode.InnerText = frmdetails.Location.X.ToString();
                            xEle.AppendChild(tempnode);
                            tempnode = objdoc.CreateElement("YPosition");
                            tempnode.InnerText = frmdetails.Location.Y.ToString();
                            xEle.AppendChild(tempnode);
                            objdoc.Save(MdiTrading.AppPath + "\\FormProperty.xml");
                            break;
                        }
                    }
                }
                MessageBox.Show("Settings Saved", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Applies the size and location saved by formPropertiesSave to the first entry whose Name
        /// matches the form. Returns true whenever the file loads, even if no entry matched.
        /// Returns false when the file is missing or unreadable or a value fails to parse, and by
        /// then Width or Height may already be applied.
        /// </summary>
        public bool LoadFormProperties(Form frmdatas)
        {
            try
            {
                XmlDocument objdoc = new XmlDocument();
                objdoc.XmlResolver = null;
                objdoc.Load(MdiTrading.AppPath + "\\FormProperty.xml");

                foreach (XmlNode xEle1 in objdoc.DocumentElement.ChildNodes)
                {
                    if (xEle1.Attributes.GetNamedItem("Name").Value == frmdatas.Name)
                    {
                        frmdatas.Width = int.Parse(xEle1.SelectSingleNode("Width").InnerText);
                        frmdatas.Height = int.Parse(xEle1.SelectSingleNode("Height").InnerText);
                        frmdatas.Location = new Point(int.Parse(xEle1.SelectSingleNode("XPosition").InnerText),
                                                      int.Parse(xEle1.SelectSingleNode("YPosition").InnerText));
                        break;
                    }
                }
                return true;
            }
            catch (Exception)
            {

                return false;
            }

        }
    }



}

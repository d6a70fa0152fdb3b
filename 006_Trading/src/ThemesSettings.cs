/*
 * Keeps the theme configuration as an XML document that is stored on disk in DES-encrypted form
 * and decrypted to a plain file only long enough to load it. The constructor calls OpenFile, which
 * decrypts if needed and loads the XML into m_xmlDoc. CloseFile then saves the document back,
 * re-encrypts it and removes the plain copy. LoadThemessettings reads the in-memory document, so
 * it must run after construction, and turns each Themes element into a Themesclass entry in
 * MdiTrading.DicTeamsettings. Errors in encryption and theme loading are logged rather than
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using System.Security.Cryptography;

namespace Trading
{
    public class ThemesSettings
    {
        /// <summary>
        /// Plain XML path; the encrypted copy uses the same path without the extension.
        /// </summary>
        public string m_FileName = MdiTrading.AppPath + "\\config\\FlipTheme.xml";

        private XmlDocument m_xmlDoc;
        private XmlNode m_xmlRoot;
        private FileStream m_fstream;
        Themesclass SetThemes;
        List<string> listThemes;

        public ThemesSettings()
        {
            m_xmlDoc = new XmlDocument();
            // If neither the plain nor the encrypted file exists, OpenFile loads nothing, the
            // document stays empty and LoadThemessettings finds no themes.
            OpenFile();
        }

        private void CreateStream()
        {
            // FileMode.Create truncates any existing file; the new FlipTheme root is added to
            // m_xmlDoc as well, so memory and file match.
            m_fstream = new FileStream(m_FileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            //Create a new node and prepend it to XmlDocument
            XmlNode RootNode = m_xmlDoc.CreateElement("FlipTheme");
            m_xmlDoc.PrependChild(RootNode);
            //Save the XML Doc
            m_xmlDoc.Save(m_fstream);
            //Close the FileStream
            m_fstream.Close();
        }

        public void LoadXML()
        {
            ///Load XML
            try
            {
                // A missing or malformed file lands in the catch, which writes a document holding
                // only an empty FlipTheme root and reloads it.
                m_xmlDoc.Load(m_FileName);
                //Set the root node of the XmlDocument
                m_xmlRoot = m_xmlDoc.DocumentElement;
            }
            catch (Exception)
            {
                //Create a new node and prepend it to XmlDocument
                XmlNode RootNode = m_xmlDoc.CreateElement("FlipTheme");
                m_xmlDoc.PrependChild(RootNode);
                //Save the XML Doc
                m_xmlDoc.Save(m_FileName);
                //Load XML
                m_xmlDoc.Load(m_FileName);
                //Set the root node of the XmlDocument
                m_xmlRoot = m_xmlDoc.DocumentElement;
            }
        }

        public void OpenFile()
        {
            if (File.Exists(m_FileName))
            {
                LoadXML();
                // Saving right after loading re-encrypts the file and deletes the plain copy.
                CloseFile();
            }
            else if (File.Exists(MdiTrading.AppPath + "\\config\\FlipTheme"))
            {
                // Decrypt writes the plain file that LoadXML reads next.
                Decrypt();
                LoadXML();
                CloseFile();

                // Encrypt already deletes the plain file when it succeeds; this also removes it
                // when encryption failed, so no plain copy is left behind.
                File.Delete(m_FileName);
            }
        }

        public void CloseFile()
        {
            ///Save Stream
            try
            {
                m_xmlDoc.Save(m_FileName);
                // Appends a line break after the saved XML, because Encrypt copies all but the
                // last byte of the file; the dropped byte then comes from this break, not from the
                // XML.
                StreamWriter ss = new StreamWriter(m_FileName, true);
                ss.WriteLine();
                ss.Close();
                // Any failure while saving is swallowed here; Encrypt logs its own errors.
                Encrypt();
            }
            catch
            {

            }
        }

        public void Encrypt()
        {
            try
            {
                FileStream fin = new FileStream(m_FileName, FileMode.Open, FileAccess.Read);
                FileStream fout = new FileStream(MdiTrading.AppPath + "\\config\\FlipTheme",
                   FileMode.Create, FileAccess.Write);

                DESCryptoServiceProvider DES = (DESCryptoServiceProvider)DESCryptoServiceProvider.Create();
                // DES takes an 8-byte key; the same ASCII string serves as key and IV here and in
                // Decrypt, and the two must match for the file to read back.
                DES.Key = System.Text.ASCIIEncoding.ASCII.GetBytes("adbdyieo");
                DES.IV = System.Text.ASCIIEncoding.ASCII.GetBytes("adbdyieo");
                ICryptoTransform desencrypt = DES.CreateEncryptor();
                CryptoStream cryptostream = new CryptoStream(fout, desencrypt, CryptoStreamMode.Write);

                // A 100-byte file gives a 99-byte buffer, leaving out the final byte of the line
                // break that CloseFile appended.
                byte[] bin = new byte[fin.Length - 1];
                fin.Read(bin, 0, bin.Length);
                cryptostream.Write(bin, 0, bin.Length);
                cryptostream.Close();
                fin.Close();
                fout.Close();
                // The plain file is deleted only after the encrypted write succeeded, so it
                // survives a failed encryption.
                File.Delete(m_FileName);
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, " Error in Encrypt Form Info  : " + ex.Message);
            }
        }

        public void Decrypt()
        {
            StreamWriter sw = null;
            try
            {
                // Opening the writer first creates or empties the plain file before anything is
                // decrypted into it.
                sw = new StreamWriter(m_FileName);

                DESCryptoServiceProvider DES = (DESCryptoServiceProvider)DESCryptoServiceProvider.Create();
                DES.Key = System.Text.ASCIIEncoding.ASCII.GetBytes("adbdyieo");
                DES.IV = System.Text.ASCIIEncoding.ASCII.GetBytes("adbdyieo");
                ICryptoTransform desencrypt = DES.CreateDecryptor();

                if (File.Exists(MdiTrading.AppPath + "\\config\\FlipTheme"))
                {
                    FileStream fin = new FileStream(MdiTrading.AppPath + "\\config\\FlipTheme", FileMode.Open, FileAccess.Read);
                    CryptoStream cryptostream = new CryptoStream(fin, desencrypt, CryptoStreamMode.Read);

                    sw.Write(new StreamReader(cryptostream).ReadToEnd());//read until enc. ends..
                    sw.Close();
                    fin.Close();
                }
                else
                {
                    // With no encrypted file, the empty plain file is closed and replaced by
                    // CreateStream with a document holding only the FlipTheme root.
                    sw.Close();
                    File.Delete(m_FileName);
                    CreateStream();

                }
            }
            catch
            {
                if (sw != null)
                    sw.Close();
            }
        }

        public void LoadThemessettings()
        {
            try
            {
                // Each Themes element needs a Name attribute and at least seven child elements.
                XmlNodeList myNodeList = m_xmlDoc.SelectNodes("/FlipTheme/Themes");
                if (myNodeList != null && myNodeList.Count != 0)
                {
                    foreach (XmlNode node in myNodeList)
                    {
                        listThemes = new List<string>();
                        string ThemeName = node.Attributes.GetNamedItem("Name").Value;
                        foreach (XmlElement xe in node)
                        {
                            listThemes.Add(xe.InnerText);
                        }
                        SetThemes = new Themesclass();

                        // Children are read by position only, so reordering them in the XML swaps
                        // these properties; extra children are ignored, and fewer than seven
                        // throws into the catch.
                        SetThemes.SetGetBackGroundImage = listThemes[0].ToString();
                        SetThemes.SetGetBackColor = listThemes[1];
                        SetThemes.SetGetBackColorAlternate = listThemes[2];
                        SetThemes.SetGetBackColorFixed = listThemes[3];

                        SetThemes.SetGetThemesImage = listThemes[4];

                        SetThemes.SetGetBackColorBkg = listThemes[5];
                        SetThemes.SetGetBackcolorsel = listThemes[6];


                        // If Add throws, the catch ends the whole loop; themes added before it
                        // stay in the dictionary.
                        MdiTrading.DicTeamsettings.Add(ThemeName, SetThemes);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a missing Name attribute, stops the remaining themes
                // from loading and is only logged.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, " Error in set Theme propertys in themsclass  : " + ex.Message);
            }
        }

    }
}

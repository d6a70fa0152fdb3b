using System;
using System.Data;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace AutoUpdaterLib
{
    /// <summary>
    /// This Class Holds the Server and Local Versions of AutoUpdaterLib Itself (Table AutoUpdater of Update.Xml)
    /// </summary>
    public class AutoUpdaterDLL
    {
        public string ServerVersion;
        public string LocalVersion;

        public AutoUpdaterDLL()
        {
            ServerVersion = "";
            LocalVersion = "";
        }

        /// <summary>
        /// This Function is Used to Check Whether the Server Version of AutoUpdaterLib is Newer than the Local Version
        /// </summary>
        /// <returns>True if AutoUpdaterLib Must be Downloaded</returns>
        public bool UpdateRequired()
        {
            if (Operators.CompareString(ServerVersion, "", false) == 0)
                return false;
            string[] ServerVer = ServerVersion.Split('.');
            string[] LocalVer = (LocalVersion ?? "").Split('.');
            for (int i = 0; i < ServerVer.Length; i++)
            {
                double Local = i < LocalVer.Length ? Conversion.Val(LocalVer[i]) : 0;
                if (Conversion.Val(ServerVer[i]) != Local)
                    return Conversion.Val(ServerVer[i]) > Local;
            }
            return false;
        }

        /// <summary>
        /// This Function is Used to Write the Server Version of AutoUpdaterLib Into the Local Update.Xml File
        /// </summary>
        /// <param name="XmlLocalPath">File Path of the Local Update.Xml File</param>
        public void UpdateXml(string XmlLocalPath)
        {
            DataSet xmlDs = new DataSet();
            File.SetAttributes(XmlLocalPath, FileAttributes.Normal);
            xmlDs.ReadXml(XmlLocalPath);
            if (!xmlDs.Tables.Contains("AutoUpdater"))
                xmlDs.Tables.Add("AutoUpdater").Columns.Add("AutoUpdaterVersion");
            DataTable dt = xmlDs.Tables["AutoUpdater"];
            if (dt.Rows.Count == 0)
                dt.Rows.Add(dt.NewRow());
            dt.Rows[0]["AutoUpdaterVersion"] = ServerVersion;
            dt.AcceptChanges();
            xmlDs.WriteXml(XmlLocalPath);
            LocalVersion = ServerVersion;
        }
    }
}

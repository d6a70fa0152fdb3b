/*
 * Saves unfired watch alerts to config\Alerts.xml and restores them after a restart. SaveAlert
 * builds one Alert element per alert in the shared XmlDocument, and CloseFile writes that document
 * to disk, so CloseFile must run after SaveAlert. LoadAlertDictionary reads the file back and
 * queues the elements that are still valid. update then matches the queued elements to one
 * workspace's watch records by scrip code, rebuilds each AlertSet into MdiTrading.DicAlert and
 * removes it from the queue.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using Trading;

namespace Flip_Alert
{
    /// <summary>
    /// Keeps the watch alerts (MdiTrading.DicAlert, keyed by scrip code) over restarts in
    /// config\Alerts.xml: SaveAlert + CloseFile write them; LoadAlertDictionary reads them, and
    /// update(workspace) gives each one back to its contract once that workspace's watch is loaded.
    /// </summary>
    public class SaveandRestoreAlerts
    {
        private MdiTrading m_frmMdi;
        private XmlDocument m_xmlDoc = new XmlDocument();
        /// <summary>
        /// Holds the elements read by LoadAlertDictionary that no record has taken yet; alerts for
        /// workspaces whose watch is not loaded wait here.
        /// </summary>
        private List<XmlElement> m_pending = new List<XmlElement>();
        private string m_FileName;

        public SaveandRestoreAlerts(MdiTrading frmMdi)
        {
            m_frmMdi = frmMdi;
            m_FileName = MdiTrading.AppPath + "\\config\\Alerts.xml";
        }

        /// <summary>Writes every alert that has not fired yet.</summary>
        public void SaveAlert(Dictionary<string, CreateAlerts> dicAlert)
        {
            // The document is built only in memory; nothing reaches the disk until CloseFile saves
            // m_xmlDoc.
            XmlElement root = m_xmlDoc.CreateElement("Alerts");
            m_xmlDoc.AppendChild(root);
            foreach (KeyValuePair<string, CreateAlerts> alerts in dicAlert)
            {
                foreach (AlertSet alert in alerts.Value.DicCreateAlert.Values)
                {
                    // Alerts that were already shown or stopped are not written, so they do not
                    // come back after a restart.
                    if (alert.SetGetAlertShow || alert.SetGetAlertStop)
                        continue;
                    XmlElement node = m_xmlDoc.CreateElement("Alert");
                    node.SetAttribute("ScripCode", alerts.Key);
                    node.SetAttribute("No", alert.SetGetAlertNO.ToString());
                    node.SetAttribute("Fid", alert.SetGetAlertFid.ToString());
                    // Invariant culture here and round-trip "o" dates below match the parsing in
                    // update, so a saved 12.5 reads back as 12.5 whatever the machine's decimal
                    // separator.
                    node.SetAttribute("Value", alert.SetGetAlertValue.ToString(CultureInfo.InvariantCulture));
                    node.SetAttribute("Condition", alert.SetGetAlertcondition);
                    node.SetAttribute("FromDate", alert.SetGetAlertFrmDate.ToString("o"));
                    node.SetAttribute("ToDate", alert.SetGetAlertToDate.ToString("o"));
                    node.SetAttribute("WorkSpaceName", alert.SetGetWorkSpaceName);
                    node.SetAttribute("WorkSpaceType", alert.SetGetWorkSpaceType);
                    node.SetAttribute("Exchange", alert.SetGetExchange);
                    node.SetAttribute("Clientcode", alert.SetGetClientcode);
                    node.SetAttribute("EnableSMS", alert.SetGetEnableSMS.ToString());
                    node.SetAttribute("LongPeriod", alert.SetGetLongPeriod.ToString());
                    node.SetAttribute("AlertId", alert.SetGetalertid);
                    root.AppendChild(node);
                }
            }
        }

        public void CloseFile()
        {
            m_xmlDoc.Save(m_FileName);
        }

        /// <summary>Reads the saved alerts that are still valid today; a missing file gives none.</summary>
        public void LoadAlertDictionary()
        {
            // Clearing first means that loading again replaces the queue instead of adding the
            // same elements twice.
            m_pending.Clear();
            if (!File.Exists(m_FileName))
                return;
            m_xmlDoc.Load(m_FileName);
            // Only the date parts are compared: an alert whose ToDate falls on the server's
            // current day is kept, and one that ended the day before is dropped.
            foreach (XmlElement node in m_xmlDoc.SelectNodes("/Alerts/Alert"))
                if (DateTime.Parse(node.GetAttribute("ToDate"), null, DateTimeStyles.RoundtripKind).Date >= MdiTrading.M_ServerTime.Date)
                    m_pending.Add(node);
        }

        /// <summary>Gives the workspace's watch contracts their saved alerts back.</summary>
        public void update(string strWorkspaceName)
        {
            Workspace wsp;
            // When the workspace or its watch is absent, the method returns without touching the
            // queue, so those alerts stay pending for a later call.
            if (!m_frmMdi.m_Workspaces.TryGetValue(strWorkspaceName, out wsp) || wsp.GetWatch() == null)
                return;
            Watch watch = wsp.GetWatch();
            // The loop runs over a copy because matched elements are removed from m_pending inside
            // it, and removing from the list being enumerated would throw.
            foreach (XmlElement node in m_pending.ToArray())
            {
                if (node.GetAttribute("WorkSpaceName") != strWorkspaceName)
                    continue;
                foreach (CiRecord rec in watch.m_arDispRecords.Values)
                {
                    // Only the first record with the element's scrip code takes the alert (see the
                    // break). Elements with no matching record stay queued.
                    if (rec == null || rec.p_strScripcode != node.GetAttribute("ScripCode"))
                        continue;
                    AlertSet alert = new AlertSet();
                    // These Parse calls throw on a missing or malformed attribute, which ends this
                    // update partway through.
                    alert.SetGetAlertNO = int.Parse(node.GetAttribute("No"));
                    alert.SetGetAlertFid = int.Parse(node.GetAttribute("Fid"));
                    alert.SetGetAlertValue = double.Parse(node.GetAttribute("Value"), CultureInfo.InvariantCulture);
                    alert.SetGetAlertcondition = node.GetAttribute("Condition");
                    alert.SetGetAlertFrmDate = DateTime.Parse(node.GetAttribute("FromDate"), null, DateTimeStyles.RoundtripKind);
                    alert.SetGetAlertToDate = DateTime.Parse(node.GetAttribute("ToDate"), null, DateTimeStyles.RoundtripKind);
                    alert.SetGetWorkSpaceName = strWorkspaceName;
                    alert.SetGetWorkSpaceType = node.GetAttribute("WorkSpaceType");
                    alert.SetGetExchange = node.GetAttribute("Exchange");
                    alert.SetGetClientcode = node.GetAttribute("Clientcode");
                    alert.SetGetEnableSMS = bool.Parse(node.GetAttribute("EnableSMS"));
                    alert.SetGetLongPeriod = bool.Parse(node.GetAttribute("LongPeriod"));
                    alert.SetGetalertid = node.GetAttribute("AlertId");
                    alert.SetGetAlert = true;
                    alert.SetGetCiRecord = rec;
                    alert.SetGetWatch = watch;
                    // A scrip code seen for the first time gets a new CreateAlerts holder.
                    if (!MdiTrading.DicAlert.ContainsKey(rec.p_strScripcode))
                        MdiTrading.DicAlert.Add(rec.p_strScripcode, new CreateAlerts());
                    // An alert number already present for this scrip code is not replaced, but the
                    // element is still marked as placed and removed from the queue.
                    if (!MdiTrading.DicAlert[rec.p_strScripcode].DicCreateAlert.ContainsKey(alert.SetGetAlertNO))
                        MdiTrading.DicAlert[rec.p_strScripcode].AddAlerts(alert.SetGetAlertNO, alert);
                    rec.p_SetAlert = true;
                    m_pending.Remove(node);
                    break;
                }
            }
        }
    }
}

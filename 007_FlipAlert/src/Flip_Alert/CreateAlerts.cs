/*
 * Holds price alerts keyed by alert number and tests them against incoming field updates.
 * AlertCheck fires a matching alert once by marking it shown and stopped. It then raises the
 * alert's message, refreshes the row icon through SetIconAlertResearchDesk and stamps the server
 * time. GetAlert and GetIndexAlert later rebuild readable alert text from the global
 * MdiTrading.DicAlert map, whose entries expose their own DicCreateAlert. Watch records are looked
 * up there by scrip code and index records by RIC.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using Trading;


namespace Flip_Alert
{
    public class CreateAlerts
    {
        public string m_CreateAlertId = null;
        AlertSet SetAlert = new AlertSet();
        /// <summary>
        /// Maps alert number to alert settings; GetAlert and GetIndexAlert take this number as
        /// AlertCount, as a key rather than a position.
        /// </summary>
        public Dictionary<int, AlertSet> DicCreateAlert = new Dictionary<int, AlertSet>();
     
     
        public void AddAlerts(int AlertNo, AlertSet Alerts)
        {
            // Dictionary.Add throws ArgumentException if AlertNo is already present, so each alert
            // number can be registered only once.
            DicCreateAlert.Add(AlertNo, Alerts);
        }

        /// <summary>
        /// Runs for one field update of one record. Only alerts on this field id that have neither
        /// fired (Show) nor been stopped are tested, and each hit is latched so later updates
        /// cannot fire it again.
        /// </summary>
        public void AlertCheck(CiRecord Cirec, CiField pField)
        {
            foreach (AlertSet ObjAlertSet in DicCreateAlert.Values)
            {

                if (ObjAlertSet.SetGetAlertFid == pField.p_Fid && !ObjAlertSet.SetGetAlertStop && !ObjAlertSet.SetGetAlertShow)
                {
                    
                    // This skips only this alert, so later alerts in the dictionary are still
                    // checked for this update.
                    if (ObjAlertSet.SetGetWorkSpaceType.Equals("Watch") && ObjAlertSet.SetGetWatch != Cirec.frm) continue;
                    

                    // The field value is parsed as a double for each test, and a non-numeric value
                    // throws FormatException out of this method. Example: with condition G and
                    // value 100, an update of 101.5 fires because 101.5 > 100; an update of
                    // exactly 100 fires only under E, which is an exact double comparison.
                    switch (ObjAlertSet.SetGetAlertcondition)
                    {
                        case "E":
                            if (double.Parse(pField.p_Data.ToString()) == ObjAlertSet.SetGetAlertValue)
                            {
                                // Setting Show and Stop before raising the message is what keeps
                                // this alert out of the filter above on every later update.
                                ObjAlertSet.SetGetAlertShow = true;
                                ObjAlertSet.SetGetAlertStop = true; 
                                ObjAlertSet.AlertMessage(Cirec, ObjAlertSet.SetGetWorkSpaceType);
                                SetIconAlertResearchDesk(Cirec, ObjAlertSet);
                                // Recorded after AlertMessage and the icon update have run;
                                // GetAlert and GetIndexAlert read this time when the record has no
                                // alert time of its own.
                                ObjAlertSet.SetGetAlertTime = MdiTrading.m_ServerTime;  
                            }
                            break;
                        case "G":
                            if (double.Parse(pField.p_Data.ToString()) > ObjAlertSet.SetGetAlertValue)
                            {
                                ObjAlertSet.SetGetAlertShow = true;
                                ObjAlertSet.SetGetAlertStop = true; 
                                ObjAlertSet.AlertMessage(Cirec, ObjAlertSet.SetGetWorkSpaceType);
                                SetIconAlertResearchDesk(Cirec, ObjAlertSet);
                                ObjAlertSet.SetGetAlertTime = MdiTrading.m_ServerTime;  
                            }
                            break;
                        case "L":
                            if (double.Parse(pField.p_Data.ToString()) < ObjAlertSet.SetGetAlertValue)
                            {
                                ObjAlertSet.SetGetAlertShow = true;
                                ObjAlertSet.SetGetAlertStop = true; 
                                ObjAlertSet.AlertMessage(Cirec, ObjAlertSet.SetGetWorkSpaceType);
                                SetIconAlertResearchDesk(Cirec, ObjAlertSet);
                                ObjAlertSet.SetGetAlertTime = MdiTrading.m_ServerTime;  
                            }
                            break;

                    }
                }
            }

        }
        /// <summary>
        /// Chooses the icon for the record's alert cell. It sets no image when none of the entry's
        /// alerts has SetGetAlert set. Otherwise it uses Showalert if this alert has fired and
        /// afteralert if it has not.
        /// </summary>
        public void SetIconAlertResearchDesk(CiRecord Cirec, AlertSet ObjAlertSet)
        {
            Image img = null;
            bool SetGetAlert=false;
            bool SetGetAlertShow=false;
            bool SetGetAlertStop = false;
            int i;
            if (ObjAlertSet.SetGetWorkSpaceType == "Watch")
            {
                // Watch records with no entry in DicAlert leave the cell image untouched.
                if (MdiTrading.DicAlert.ContainsKey(Cirec.p_strScripcode))
                {
                    SetGetAlert = false; SetGetAlertShow = false; SetGetAlertStop = false; img = null;
                    // Stops at the first alert with SetGetAlert true, since one such alert is
                    // enough to show an icon.
                    foreach (int AlertNo in MdiTrading.DicAlert[Cirec.p_strScripcode].DicCreateAlert.Keys)
                    {
                        i = AlertNo;
                        if (MdiTrading.DicAlert[Cirec.p_strScripcode].DicCreateAlert[i].SetGetAlert)
                        {
                            SetGetAlert = true;
                            break;
                        }
                        else
                            SetGetAlert = false;
                    }
                    SetGetAlertShow = ObjAlertSet.SetGetAlertShow;
                    if (SetGetAlert)
                    {
                        if (SetGetAlertShow) img = Properties.Resources.Showalert; else img = Properties.Resources.afteralert;
                    }
                    else img = null;
                    // The column index is looked up by the name Alert in the watch grid's column
                    // collection, and Cirec.p_RowIndex supplies the row.
                    ObjAlertSet.SetGetWatch.fgcMarketAll.SetCellImage(Cirec.p_RowIndex, ObjAlertSet.SetGetWatch.fgcMarketAll.ColumnCollection.IndexOf("Alert"), img);
                }
            }
            else if (ObjAlertSet.SetGetWorkSpaceType == "Index")
            {
                SetGetAlert = false; SetGetAlertShow = false; SetGetAlertStop = false; img = null;
                // Unlike the watch branch there is no ContainsKey check, so Cirec.p_RIC must
                // already be a key of MdiTrading.DicAlert.
                foreach (int AlertNo in MdiTrading.DicAlert[Cirec.p_RIC].DicCreateAlert.Keys)
                {
                    i = AlertNo;
                    if (MdiTrading.DicAlert[Cirec.p_RIC].DicCreateAlert[i].SetGetAlert)
                    {
                        SetGetAlert = true;
                        break;
                    }
                    else
                        SetGetAlert = false;
                }
                SetGetAlertShow = ObjAlertSet.SetGetAlertShow;
                if (SetGetAlert)
                {
                    if (SetGetAlertShow) img = Properties.Resources.Showalert; else img = Properties.Resources.afteralert;
                }
                else img = null;
            }
        }
        
        /// <summary>
        /// Builds watch alert text in a fixed order: field label, contract description, condition
        /// words, threshold, then alert time. All wording comes from MdiTrading.resources by key,
        /// and AlertCount selects the alert by its number under the record's scrip code.
        /// </summary>
        public string GetAlert(CiRecord CiRec,int AlertCount)
        {
            string Message="";

            // Maps the alert's field id to a label followed by the "of" resource: 10 gives the
            // last traded price label, and 42 and 43 the 52-week high and low. Any other id leaves
            // the label empty, so the text starts with the contract.
            switch (MdiTrading.DicAlert[CiRec.p_strScripcode].DicCreateAlert[AlertCount].SetGetAlertFid)
            {
                case 10:Message=MdiTrading.resources.GetString("Last Traded  Price")+MdiTrading.resources.GetString("of");
                    break;
                case 7: Message = MdiTrading.resources.GetString("Best Buy Price") + MdiTrading.resources.GetString("of"); 
                    break;
                case 9: Message = MdiTrading.resources.GetString("Best Sell Price") + MdiTrading.resources.GetString("of");  
                    break;
                case 12: Message = MdiTrading.resources.GetString("Prec Change") + MdiTrading.resources.GetString("of");  
                    break;
                case 20: Message = MdiTrading.resources.GetString("Last Traded Qty") + MdiTrading.resources.GetString("of");  
                    break;
                case 19: Message = MdiTrading.resources.GetString("Last Traded Value") + MdiTrading.resources.GetString("of");  
                    break;
                case 42: Message = MdiTrading.resources.GetString("52 Week High") + MdiTrading.resources.GetString("of"); 
                    break;
                case 43: Message = MdiTrading.resources.GetString("52 Week Low") + MdiTrading.resources.GetString("of"); 
                    break;

            }

            try
            {
                // Describes the contract as option type, strike, expiry, instrument type, name and
                // series, then the exchange after a dash. If reading any of these throws, only the
                // name is appended.
                Message = Message + CiRec.p_optType + " " + CiRec.p_strikePrice + " " + CiRec.p_expDate + " " + CiRec.p_instType + " " + CiRec.p_strName + " " + CiRec.p_strSeries + " - " + CiRec.p_Exchange;
            }
            catch
            {
                Message =Message + CiRec.p_strName;
            }

                switch (MdiTrading.DicAlert[CiRec.p_strScripcode].DicCreateAlert[AlertCount].SetGetAlertcondition)
                {
                    case "E": Message = Message + " " + MdiTrading.resources.GetString("is Equal To"); break;
                    case "G": Message = Message + " " + MdiTrading.resources.GetString("is Greater Than"); break;
                    case "L": Message = Message + " " + MdiTrading.resources.GetString("is Less Than"); break;

                }
                // Example: field 10, condition G and threshold 100 give the price label, the
                // contract, a space and the greater-than words, then " 100", followed directly by
                // the alert time text.
                Message = Message + " " + MdiTrading.DicAlert[CiRec.p_strScripcode].DicCreateAlert[AlertCount].SetGetAlertValue.ToString();
             string alerttime = "";
            // An empty record alert time means the alert's stored time is used, formatted with
            // {0:T}, the current culture's long time pattern; otherwise the record's string is
            // appended as it is. No space is inserted before the Alert Time text.
            if (CiRec.p_AlertTime.Equals(""))
            {
                DateTime dt = MdiTrading.DicAlert[CiRec.p_strScripcode].DicCreateAlert[AlertCount].SetGetAlertTime;
                alerttime = string.Concat(string.Format("{0:T}", MdiTrading.DicAlert[CiRec.p_strScripcode].DicCreateAlert[AlertCount].SetGetAlertTime));
                Message = Message + MdiTrading.resources.GetString("Alert Time") + alerttime;
            }
            else
            {
                Message = Message + MdiTrading.resources.GetString("Alert Time") + CiRec.p_AlertTime;
            }
            return Message;
        }
        /// <summary>
        /// Index form of GetAlert. It looks the alert up by the record's RIC instead of its scrip
        /// code and labels index fields (10 index value, 11 net change, 84 to 86 high, low and
        /// open). It names the index by p_strName only.
        /// </summary>
        public string GetIndexAlert(CiRecord CiRec, int AlertCount)
        {
            string Message = "";
             switch(MdiTrading.DicAlert[CiRec.p_RIC].DicCreateAlert[AlertCount].SetGetAlertFid)
            {
               case  10: Message = MdiTrading.resources.GetString("IndexValue") + MdiTrading.resources.GetString("of"); break;
                case 11: Message = MdiTrading.resources.GetString("IndexNetChangeValue") + MdiTrading.resources.GetString("of"); break;
                case 12: Message = MdiTrading.resources.GetString("Prec Change") + MdiTrading.resources.GetString("of"); break;
                case 84: Message = MdiTrading.resources.GetString("IndexHighValue") + MdiTrading.resources.GetString("of"); break;
                case 85: Message = MdiTrading.resources.GetString("IndexLowValue") + MdiTrading.resources.GetString("of"); break;
                case 86: Message = MdiTrading.resources.GetString("IndexOpenValue") + MdiTrading.resources.GetString("of"); break;
            }
            Message = Message + CiRec.p_strName;
            switch (MdiTrading.DicAlert[CiRec.p_RIC].DicCreateAlert[AlertCount].SetGetAlertcondition)
            {
                case "E": Message = Message + " " + MdiTrading.resources.GetString("is Equal To"); break;
                case "G": Message = Message + " " + MdiTrading.resources.GetString("is Greater Than"); break;
                case "L": Message = Message + " " + MdiTrading.resources.GetString("is Less Than"); break;

            }
            Message = Message + " " + MdiTrading.DicAlert[CiRec.p_RIC].DicCreateAlert[AlertCount].SetGetAlertValue.ToString();
            string alerttime="";
            // Same time rule as GetAlert: the stored alert time formatted with {0:T} when the
            // record carries none, else the record's own text.
            if (CiRec.p_AlertTime.Equals(""))
            {
                DateTime dt = MdiTrading.DicAlert[CiRec.p_RIC].DicCreateAlert[AlertCount].SetGetAlertTime;
                alerttime = CiRec.p_AlertTime;
                alerttime = string.Concat(string.Format("{0:T}", MdiTrading.DicAlert[CiRec.p_RIC].DicCreateAlert[AlertCount].SetGetAlertTime));
            
            
                Message = Message + MdiTrading.resources.GetString("Alert Time") + alerttime;
            }
            else
            {
                Message = Message + MdiTrading.resources.GetString("Alert Time") + CiRec.p_AlertTime;
            }
            return Message;
        }
    }
}

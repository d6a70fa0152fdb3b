/*
 * Dispatches admin messages from the OMS messaging layer by the trimmed MESSAGETYPE entry of the
 * message's hashtable, with the payload in the MISC1 to MISC4 keys. Each branch either updates
 * shared static state on MdiTrading (OMS status, exchange status, order table) or calls into the
 * owning MDI form (server time offset, message area, client reload). Message types that match no
 * branch have no effect.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Trading
{
    public class GeneralMessageUpdation
    {
        /// <summary>
        /// Created on the first CLIENTUPDATION message and reused for later ones.
        /// </summary>
        ClientDetails m_Clientdetail = null;
        MdiTrading m_frmMdi;
        public GeneralMessageUpdation(MdiTrading frmMdi)
        {
            m_frmMdi = frmMdi;
        }
        public void UpdateGeneralMessage(OMSMessagingAPI.Messages.OMSGeneralMessageDTO GenearMessage)
        {
            string sAdminMesType = "";
            Hashtable htMessage = GenearMessage.getAdminMessage();
            // MESSAGETYPE must be present, because a missing key yields null here. The comparisons
            // below are case-sensitive.
            sAdminMesType = htMessage["MESSAGETYPE"].ToString().Trim();
            if (sAdminMesType == "CLIENTUPDATION")
            {
                if (m_Clientdetail == null)
                {
                    m_Clientdetail = new ClientDetails();
                }
                List<string> branchdesk = new List<string>();
                string NewClientdetails = "",AssBranchDesk="";
                NewClientdetails = htMessage["MISC3"].ToString();
                // MISC4 is optional. When it is absent, branchdesk stays empty, so only the role
                // check or the login match below can apply the update.
                if (htMessage["MISC4"] != null)
                {
                    AssBranchDesk = htMessage["MISC4"].ToString();
                }
                else
                {
                    AssBranchDesk = null;
                }
                if (AssBranchDesk != null)
                {
                    // Splits a pipe-separated list of user ids, so "U1|U2" gives U1 and U2.
                    string[] arrayUserId = AssBranchDesk.Split('|');

                    for (int j = 0; j < arrayUserId.Length; j++)
                    {
                        branchdesk.Add(arrayUserId[j]);
                    }
                }

                string[] Clientdetails = NewClientdetails.Split('|');

                // The update applies when the user is listed in MISC4 or has a role id below 20.
                // Otherwise it applies only for the user's own client. For example, with MISC3
                // "U7|..." and no MISC4, a role-25 user logged in as U7 applies it and others skip
                // it.
                if (branchdesk.Contains(MdiTrading.loginID) || MdiTrading.UserDetails.GetRoleID() < 20)
                {
                    m_Clientdetail.setNewClientdetails(NewClientdetails);
                }
                else
                {
                    if (MdiTrading.loginID == Clientdetails[0])
                    {
                        m_Clientdetail.setNewClientdetails(NewClientdetails);
                    }
                }
            }
            else if (sAdminMesType == "DBCLEAR")
            {
                try
                {
                    string Data = "";
                    string UserName = "";
                    // MISC1 defaults to an empty string. A missing MISC2 throws inside the try and
                    // is only logged.
                    if (htMessage.Contains("MISC1"))
                    {
                        Data = htMessage["MISC1"].ToString();
                    }

                    UserName = htMessage["MISC2"].ToString();
                    MdiTrading.m_FlipBooster.ClearOrdTable(Data, UserName);
                }
                catch
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error,"Error in DB Clearing");
                }

            }
            else if (sAdminMesType == "OMSSTATUS")
            {
                string OmsInfo="";
                OmsInfo = htMessage["MISC1"].ToString();
                // Any value other than OMSUP or OMSDOWN leaves the status unchanged.
                if (OmsInfo == "OMSUP")
                {
                    MdiTrading.b_OMSStatus = true;                    
                }
                else if (OmsInfo == "OMSDOWN")
                {
                    MdiTrading.b_OMSStatus = false;
                }
            }
            else if (sAdminMesType == "TIMESYNC")
            {
                string MdiTIme = "";
                MdiTIme = htMessage["MISC1"].ToString();
                DateTime AdminTime = Convert.ToDateTime(MdiTIme);
                // The offset is admin time minus local time. An admin time of 10:00:05 against a
                // local 10:00:00 passes +5 seconds to the form.
                TimeSpan dt = AdminTime.Subtract(DateTime.Now);
                m_frmMdi.SetServerTimeUpdate(dt);
            }
            else if (sAdminMesType == "USERADMINMESSAGE")
            {
                string Title = "";
                MsgStruct AdminMsg = default(MsgStruct);
                Title = "Admin-Message";
                AdminMsg.Msg = htMessage["MISC1"].ToString();
                AdminMsg.MsgTitle = Title;
                m_frmMdi.m_MdiMsgArea.UpdateWatch( Title, AdminMsg,"");
            }
            else if (sAdminMesType == "CLIENTLISTCLEARING")
            {
                string UserID = "";
                UserID = htMessage["MISC4"].ToString();
                // Only the addressed user reloads client details.
                if (UserID.Equals(MdiTrading.loginID))
                {
                    string Title = "";
                    MsgStruct AdminMsg = default(MsgStruct);
                    Title = "Admin-Message";
                    AdminMsg.Msg = "";
                    AdminMsg.MsgTitle = Title;
                    m_frmMdi.LoadClientDetails();
                }
            }
            else if (sAdminMesType == "VENUESTATUS")
            {
                string MKTID = htMessage["MISC1"].ToString();
                // The exchange object is updated only for markets already known. The status
                // dictionary below adds an entry for any market id it has not seen.
                if (MdiTrading.CurrentExchanges.ContainsKey(MKTID))
                {                    
                    MdiTrading.CurrentExchanges[MKTID].SetGetExchangeStatus = htMessage["MISC2"].ToString();
                }
                string MktID ="";   
                string state = "";
                MktID = htMessage["MISC1"].ToString();
                state = htMessage["MISC2"].ToString();
                if (MdiTrading.dicExchangestatus.ContainsKey(MktID))
                {
                    MdiTrading.dicExchangestatus[MktID] = state;
                }
                else
                {
                    MdiTrading.dicExchangestatus.Add(MktID, state);
                }             
            }
        }
    }
}

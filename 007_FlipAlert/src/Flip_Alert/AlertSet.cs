/*
 * Represents one configured alert: the field id, comparison code and threshold, from/to dates,
 * show/stop flags, the instrument record or watch/index it belongs to, and an optional order to
 * place when it fires. Plain get/set properties hold this state, which callers fill before
 * invoking the two actions. AlertMessage turns the settings plus a CiRecord into a localized
 * sentence and hands it to the shared messaging object for display, provided alert popups are
 * enabled and the record's exchange is known. AlertOrderSend, when an order is attached, can ask
 * the user to confirm and then submits the stored OrderInfo through the same messaging object.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using Trading;
using Logging;
using System.Text;
using OMS.Messaging;

namespace Flip_Alert
{
    #region  Class definition to store the individual Alerts that is being enabled/disabled within the application

    /// <summary>
    /// Each instance is one alert entry; nothing here evaluates the condition against live data, so
    /// the caller decides when to call AlertMessage and AlertOrderSend.
    /// </summary>
    public class AlertSet
    {
        int m_AlertNO;
        /// <summary>
        /// Field id of the watched value; AlertMessage switches on it to pick the label that opens
        /// the alert text.
        /// </summary>
        int m_AlertFid;
        double m_AlertValue;
        /// <summary>
        /// Comparison code; AlertMessage recognises "E", "G" and "L", and any other value adds no
        /// comparison phrase.
        /// </summary>
        string m_Alertcondition;
        string m_WorkSpaceName;
        string m_IndexName;
        DateTime m_AlertFrmDate;
        DateTime m_AlertToDate;
        DateTime m_AlertTime;
        DateTime m_Alertdate;

        bool m_AlertShow;
        bool m_AlertStop;
        bool m_Alert;
        long m_AlertOrderID;

        // SetOrder
        OrderInfo m_OrdInfo;
        /// <summary>
        /// When false, AlertOrderSend returns at once and no order is sent.
        /// </summary>
        bool m_SetOrder;
        Trading.OMSWrapper m_Order;

        VirtlAlert v_SendOrder;

        CiRecord m_CiRecord;
        Watch m_Watch;
        Index m_Index;

        /// <summary>
        /// Defaults are SMS off and an empty client code, exchange and alert id, so the client-code
        /// suffix in AlertMessage is skipped until a code is set.
        /// </summary>
        bool m_EnableSMS = false;
        string m_Clientcode="";
        string m_Exchange = "";
        string m_alertid = "";
        string m_WorkSpaceType;
        bool m_LongPeriod = true;

        /// <summary>
        /// Exchange helper looked up from MdiTrading.CurrentExchanges by AlertMessage and kept on
        /// the instance.
        /// </summary>
        Trading.ExchangeHelper a_ExgHelper;

        public int SetGetAlertNO
        {
            set { m_AlertNO = value; }
            get { return m_AlertNO; }
        }
        public int SetGetAlertFid
        {
            set { m_AlertFid = value; }
            get { return m_AlertFid; }
        }
        public double SetGetAlertValue
        {
            set { m_AlertValue = value; }
            get { return m_AlertValue; }
        }
        public string SetGetAlertcondition
        {
            set { m_Alertcondition = value; }
            get { return m_Alertcondition; }

        }
        public DateTime SetGetAlertFrmDate
        {
            set { m_AlertFrmDate = value; }
            get { return m_AlertFrmDate; }
        }
        public DateTime SetGetAlertToDate
        {
            set { m_AlertToDate = value; }
            get { return m_AlertToDate; }
        }
        public DateTime SetGetAlertTime
        {
            set { m_AlertTime = value; }
            get { return m_AlertTime; }
        }
        public DateTime SetGetAlertdate
        {
            set { m_Alertdate = value; }
            get { return m_Alertdate; }
        }

        public bool SetGetAlertShow
        {
            set { m_AlertShow = value; }
            get { return m_AlertShow; }
        }
        public bool SetGetAlertStop
        {
            set { m_AlertStop = value; }
            get { return m_AlertStop; }
        }
        public bool SetGetAlert
        {
            set { m_Alert = value; }
            get { return m_Alert; }
        }
        public long SetGetAlertOrderID
        {
            set { m_AlertOrderID = value; }
            get { return m_AlertOrderID; }
        }
        public OrderInfo SetGetOrdInfo
        {
            set { m_OrdInfo = value; }
            get { return m_OrdInfo; }
        }
        public bool SetGetSetOrder
        {
            set { m_SetOrder = value; }
            get { return m_SetOrder; }
        }

        public string SetGetWorkSpaceName
        {
            set { m_WorkSpaceName = value; }
            get { return m_WorkSpaceName; }
        }

        public string SetGetIndexName
        {
            set { m_IndexName = value; }
            get { return m_IndexName; }
        }

        public void AlertConfirm(CiRecord CiRec)
        {

        }

        public CiRecord SetGetCiRecord
        {
            set { m_CiRecord = value; }
            get { return m_CiRecord; }

        }

        public Watch SetGetWatch
        {
            set { m_Watch = value; }
            get { return m_Watch; }
        }

        public Index SetGetIndex
        {
            set { m_Index = value; }
            get { return m_Index; }
        }

        public string SetGetWorkSpaceType
        {
            set { m_WorkSpaceType = value; }
            get { return m_WorkSpaceType; }
        }
        public bool SetGetEnableSMS
        {
            set { m_EnableSMS = value; }
            get { return m_EnableSMS; }
        }
        public string SetGetClientcode
        {
            set { m_Clientcode = value; }
            get { return m_Clientcode; }
        }
        public string SetGetExchange
        {
            set { m_Exchange = value; }
            get { return m_Exchange; }
        }
        public string SetGetalertid
        {
            set { m_alertid = value; }
            get { return m_alertid; }
        }
        public bool SetGetLongPeriod
        {
            set { m_LongPeriod = value; }
            get { return m_LongPeriod; }
        }


        /// <summary>
        /// Builds the alert sentence from label, instrument description, comparison phrase, value
        /// and client code, stores field 22 of the record in p_AlertTime, and shows the result.
        /// Example: fid 7, condition "G", value 101.5 and a Watch workspace give the BB label, the
        /// exchange-to-option-type description, the greater-than phrase, "101.50 - " and field 22,
        /// plus "(client code X)" when a code is set.
        /// </summary>
        public void AlertMessage(CiRecord CiRec, string strWorkSpaceType)
        {
            MsgStruct msgstruct = new MsgStruct();

            // Everything is gated on the popup style setting: without "Alert" in it, the method
            // does nothing at all, not even updating p_AlertTime.
            if (Trading.MdiTrading.PopupStyle.Contains("Alert"))
            {
                string Message = "";

                // Unlisted field ids leave Message empty, so the text then starts directly with
                // the instrument description.
                switch (SetGetAlertFid)
                {
                    case 7:
                        Message = " " + Trading.MdiTrading.resources.GetString("BB Price of") + " ";
                        break;
                    case 10:
                        // Field 10 is worded by workspace type; for any type other than "Watch" or
                        // "Index" the label stays empty.
                        if (strWorkSpaceType == "Watch")
                            Message = " " + Trading.MdiTrading.resources.GetString("LT Price of") + " ";
                        else if (strWorkSpaceType == "Index")
                            Message = " " + Trading.MdiTrading.resources.GetString("Index Value Of") + " ";
                        break;
                    case 9:
                        Message = " " + Trading.MdiTrading.resources.GetString("BS Price of") + " ";
                        break;
                    case 12:
                        Message = " " + Trading.MdiTrading.resources.GetString("Prec Change of") + " ";
                        break;
                    case 20:
                        Message = " " + Trading.MdiTrading.resources.GetString("Last Trade Qty of") + " ";
                        break;
                    case 19:
                        Message = " " + Trading.MdiTrading.resources.GetString("Total Trade Value of") + " ";
                        break;
                    case 11:
                        Message = " " + Trading.MdiTrading.resources.GetString("Net Change of") + " ";
                        break;
                    case 42:
                        Message = " " + Trading.MdiTrading.resources.GetString("52 Week High of") + " ";
                        break;
                    case 43:
                        Message = " " + Trading.MdiTrading.resources.GetString("52 Week How of") + " ";
                        break;
                    case 84:
                        Message = " " + Trading.MdiTrading.resources.GetString("High Value of") + " ";
                        break;
                    case 85:
                        Message = " " + Trading.MdiTrading.resources.GetString("Low Value of") + " ";
                        break;
                    case 86:
                        Message = " " + Trading.MdiTrading.resources.GetString("Open Value of") + " ";
                        break;
                }


                try
                {
                    // Trim drops the label's leading space and any trailing spaces left by empty
                    // instrument parts.
                    Message = Message + CiRec.p_Exchange + " " + CiRec.p_instType + " " + CiRec.p_strName + " " + CiRec.p_strSeries + " " + CiRec.p_expDate + " " + CiRec.p_strikePrice + " " + CiRec.p_optType;
                    Message = Message.Trim();
                }
                catch
                {
                    // If the concatenation throws, Message still holds just the label, because the
                    // assignment never ran; only the name is appended, with no separating space.
                    Message += CiRec.p_strName;
                }


                string exchange = CiRec.p_Exchange;

                // An exchange missing from CurrentExchanges aborts the alert silently: no message
                // is shown and p_AlertTime is not updated.
                if (MdiTrading.CurrentExchanges.ContainsKey(exchange))
                    a_ExgHelper = MdiTrading.CurrentExchanges[exchange];
                else
                    return;

                switch (SetGetAlertcondition)
                {
                    case "E":
                        Message = Message + " " + Trading.MdiTrading.resources.GetString("is Equal To") + " ";
                        break;
                    case "G":
                        Message = Message + " " + Trading.MdiTrading.resources.GetString("is Greater Than") + " ";
                        break;
                    case "L":
                        Message = Message + " " + Trading.MdiTrading.resources.GetString("is Less Than") + " ";
                        break;
                }

                // The value is always rendered with two decimals, e.g. 101.5 becomes "101.50";
                // only the Watch form adds " - " and record field 22, and other workspace types
                // get no value at all.
                if (strWorkSpaceType == "Watch")
                    Message = Message + " " + SetGetAlertValue.ToString("0.00") + " - " + CiRec.GetFieldDataByIndex(22);
                else if (strWorkSpaceType == "Index")
                    Message = Message + " " + SetGetAlertValue.ToString("0.00");
                // The trailing space is appended even when no client code is set.
                msgstruct.Msg = Message + " " + (this.SetGetClientcode != "" ? "(client code " + m_Clientcode + ")" : "");
                msgstruct.MsgTitle = Trading.MdiTrading.resources.GetString("Alert");

                // The same field 22 value that was appended for Watch alerts is copied to the
                // record here, for every workspace type.
                CiRec.p_AlertTime = CiRec.GetFieldDataByIndex(22);

                Messaging.m_Virtualobj.ShowNewAlertMessage(msgstruct);
                
            }
        }


        /// <summary>
        /// Places the order attached to this alert, asking the user first when the popup style
        /// includes "OrderConfirm"; a No answer cancels, and any exception, including one from a
        /// null m_OrdInfo, is logged with its stack trace and reported in an error box instead of
        /// propagating.
        /// </summary>
        public void AlertOrderSend()    // Alert SetOrder
        {
            int res = 0;
            try
            {
                if (!SetGetSetOrder)
                    return;

               
                // A fresh OMSWrapper replaces m_Order on every call; the submission itself goes
                // through Messaging.m_Virtualobj.
                m_Order = new OMSWrapper();                

                if (MdiTrading.PopupStyle.Contains("OrderConfirm"))
                {
                    string sCaption = "";
                    string sMessage = Trading.MdiTrading.resources.GetString("message103");

                    // Side and price condition are compared as text: exactly "BUY" selects the buy
                    // wording and anything else the sell wording.
                    if (m_OrdInfo.SetGetBuy_sell.ToString().Equals("BUY"))
                        sMessage = sMessage + MdiTrading.resources.GetString("message104");
                    else
                        sMessage = sMessage + Trading.MdiTrading.resources.GetString("message105");

                    sMessage = sMessage + m_OrdInfo.SetGetQty + " " + m_OrdInfo.SetGetLookup_symbol + Trading.MdiTrading.resources.GetString("message106");
                                        

                    // Only the non-market branch adds the price and the ordering client id; a
                    // "MKT" order's prompt mentions neither.
                    if (m_OrdInfo.SetGetPrice_cond.ToString().Equals("MKT"))
                        sMessage = sMessage + Trading.MdiTrading.resources.GetString("message107");
                    else
                    {
                        sMessage = sMessage + Trading.MdiTrading.resources.GetString("message108") + m_OrdInfo.SetGetPrice + " ";
                        sMessage = sMessage + Trading.MdiTrading.resources.GetString("message109") + " " + m_OrdInfo.SetGetOrdering_client_id.ToString() + " ?";
                    }

                    sCaption = "New " + Trading.MdiTrading.resources.GetString("message181");


                    DialogResult result;
                    // The dialog blocks until answered and defaults to Yes.
                    result = MessageBox.Show(sMessage, sCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, Trading.MdiTrading.msgOptions);


                    if (result == DialogResult.No)
                        return;                             
                }

                // Reached directly when confirmation is off, or after a Yes.
                res = Messaging.m_Virtualobj.SendNewAlertOrder( m_OrdInfo);
            }
            catch (Exception e)
            {
                // Only the stack trace is logged, not the exception message.
                Trading.MdiTrading.pLogger.WriteLine(LogType.ERROR, e.StackTrace.ToString());
                MessageBox.Show(Trading.MdiTrading.resources.GetString("message113"), Trading.MdiTrading.resources.GetString(Trading.MdiTrading.AppName) + Trading.MdiTrading.resources.GetString("message114"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, Trading.MdiTrading.msgOptions);
            }
            return;
        }

        #endregion
    }

}

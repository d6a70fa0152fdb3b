/*
 * Subscribes to a set of broadcast message channels and passes each message it receives to the
 * announcement windows and the message area. The constructor builds one record per channel name,
 * each with seven fields and an updater. All the updaters go into one reference subscription
 * request, which Subscribe sends. Incoming updates reach UpdateWatch, which merges fields and
 * picks a message type from the record's short name. It then filters admin messages by role,
 * handles OMS status signals, and stores each message either in the booster or in the per-type
 * dictionary. Market-pointer messages are also passed to InsertResearchMessageToDB.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using Trading.Plugin;
using System.Globalization;
namespace Trading
{
    public class GeneralMsg : MagicForm
    {
        /// <summary>
        /// Announcements forms that receive every message UpdateWatch accepts; RegisterForm and
        /// UnRegisterForm keep each form in it at most once.
        /// </summary>
        ArrayList p_arAnnsForms = new ArrayList();
        /// <summary>
        /// Holds each record the constructor builds, one per channel name other than "All" and the
        /// "Order" names.
        /// </summary>
        ArrayList m_arDispRecs = new ArrayList();
        public MdiMsgArea pMdiMsgArea;

        /// <summary>
        /// Collects one updater per record; nothing is requested from the data source until
        /// Subscribe passes it to MdsRequests.
        /// </summary>
        private FEAPI.SubscriptionRequest m_subscriptionRequest = new FEAPI.SubscriptionRequest(FEAPI.SubscriptionReqType.Reference);
        /// <summary>
        /// Set by every construction, so it refers to the most recently built instance.
        /// </summary>
        public static GeneralMsg m_GeneralMsg;
        /// <summary>
        /// Message lists keyed by the channel name exactly as given to the constructor, including
        /// "All"; entries are created only when the booster is off.
        /// </summary>
        public Dictionary<string, List<MsgStruct>> m_msgDictionary = new Dictionary<string, List<MsgStruct>>();
        /// <summary>
        /// For a list of "All", "NSE" and "Admin-Message" with the booster off, two records are
        /// built and three dictionary keys are created.
        /// </summary>
        public GeneralMsg(System.Collections.ArrayList strList, MdiMsgArea frmMsgArea)
        {
            ExchangeHelper exchng = null;
            m_GeneralMsg = this;
            pMdiMsgArea = frmMsgArea;
            
            foreach (string str in strList)
            {
                if (!str.Equals("All") && !str.StartsWith("Order"))
                {
                    CiRecord recordMsg = new CiRecord();
                    recordMsg.SetDisplayForm(this);
                    recordMsg.p_strName = "GM";
                    recordMsg.p_Exchange = str.ToUpper();
                    // The five fixed channel names map to the ALERT exchange and a short record
                    // name; UpdateWatch later branches on that short name.
                    if (str.Equals("MktPointer-Cash"))
                    {
                        recordMsg.p_Exchange = "ALERT";
                        recordMsg.p_strName = "CM";
                        ExchangeHelper.GetRIC(ref recordMsg);
                    }
                    else if (str.Equals("MktPointer-Comm"))
                    {
                        recordMsg.p_Exchange = "ALERT";
                        recordMsg.p_strName = "COM";
                        ExchangeHelper.GetRIC(ref recordMsg);
                    }
                    else if (str.Equals("Admin-Message"))
                    {
                        recordMsg.p_Exchange = "ALERT";
                        recordMsg.p_strName = "ADM";
                        ExchangeHelper.GetRIC(ref recordMsg);
                    }
                    else if (str.Equals("RMS-Message"))
                    {
                        recordMsg.p_Exchange = "ALERT";
                        recordMsg.p_strName = "RMS";
                        ExchangeHelper.GetRIC(ref recordMsg);
                    }
                    else if (str.Equals("Other Messages"))
                    {
                        recordMsg.p_Exchange = "ALERT";
                        recordMsg.p_strName = "OTHER";
                        ExchangeHelper.GetRIC(ref recordMsg);
                    }
                    else
                    {
                        // Any other name is treated as an exchange key; if it is not in
                        // CurrentExchanges, the record is still built and subscribed, but without
                        // a RIC lookup.
                        if (MdiTrading.CurrentExchanges.ContainsKey(str))
                        {
                            exchng = MdiTrading.CurrentExchanges[str];
                            exchng.GetRIC(ref recordMsg, "GM");
                        }
                    }

                    // Each field is added with 7 as its third argument; UpdateWatch reads fids 22,
                    // 32 and 36 to 39 from these records.
                    CiField TimeBroadcast = new CiField(35);
                    recordMsg.Add(35, ref TimeBroadcast, 7);
                    CiField OrderStatus = new CiField(22);
                    recordMsg.Add(22, ref OrderStatus, 7);
                    CiField MessageLine = new CiField(36);
                    recordMsg.Add(36, ref MessageLine, 7);
                    CiField MessageType = new CiField(32);
                    recordMsg.Add(32, ref MessageType, 7);
                    CiField MessageTitle = new CiField(37);
                    recordMsg.Add(37, ref MessageTitle, 7);
                    CiField UserId = new CiField(38);
                    recordMsg.Add(38, ref UserId, 7);
                    CiField RoleId = new CiField(39);
                    recordMsg.Add(39, ref RoleId, 7);
                    // The updater listens on and removes the record's RIC, so the GetRIC lookup
                    // above must already have filled p_RIC.
                    RecordUpdater refDataUpdater = new RecordUpdater();
                    refDataUpdater.ListenSubject = recordMsg.p_RIC;
                    refDataUpdater.RemoveSubject = recordMsg.p_RIC;
                    refDataUpdater.SetDisplayRecord(ref recordMsg);
                    m_arDispRecs.Add(recordMsg);
                    m_subscriptionRequest.Add(refDataUpdater);
                }
                // Runs for every name, including "All" and the "Order" names that get no record,
                // so those still get a dictionary list when the booster is off.
                if (!MdiTrading.m_bEnableBooster && !m_msgDictionary.ContainsKey(str))
                {
                    List<MsgStruct> list = new List<MsgStruct>();
                    m_msgDictionary.Add(str, list);
                }
            }
        }
        #region Public Function
        public void RegisterForm(Announcements frm)
        {
            if (!p_arAnnsForms.Contains(frm))
                p_arAnnsForms.Add(frm);
        }
        /// <summary>
        /// Returns the live list itself, so changes made by a caller affect which forms get
        /// updates.
        /// </summary>
        public ArrayList GetRegisterForms()
        {
            return p_arAnnsForms;
        }
        public void UnRegisterForm(Announcements frm)
        {
            if (p_arAnnsForms.Contains(frm))
                p_arAnnsForms.Remove(frm);
        }
        /// <summary>
        /// Call after construction; the records only start receiving updates once this request has
        /// been sent.
        /// </summary>
        public void Subscribe()
        {
            MdsRequests.Subscribe(m_subscriptionRequest );
        }
        #endregion
        /// <summary>
        /// A field p_State of 1 marks a value that has changed since the last update; fid 22 is
        /// read as the time, fid 36 as the body and fid 32 as the status text.
        /// </summary>
        public override void UpdateWatch(CiRecord a_rec)
        {
            string Exchange = "";
            string state = "";
            CiField Time = a_rec.GetFieldByFid(22);
            CiField Msg = a_rec.GetFieldByFid(36);
            CiField OrderStatus = a_rec.GetFieldByFid(32);
            // Fids 37 to 39 are appended to a newly received body, with no separator
            // between them.
            if (Msg.p_State == 1)
            {
            // For example, a body "Hello" with fid 37 "A", an empty fid 38 and fid 39 "C" becomes
            // "HelloAC".
            if (a_rec.GetFieldByFid(37) != null && a_rec.GetFieldByFid(37).p_Data.ToString() != "")
                Msg.p_Data += a_rec.GetFieldByFid(37).p_Data.ToString();
            if (a_rec.GetFieldByFid(38) != null && a_rec.GetFieldByFid(38).p_Data.ToString() != "")
                Msg.p_Data += a_rec.GetFieldByFid(38).p_Data.ToString();
            if (a_rec.GetFieldByFid(39) != null && a_rec.GetFieldByFid(39).p_Data.ToString() != "")
                Msg.p_Data += a_rec.GetFieldByFid(39).p_Data.ToString();
            }
            // The body, time and status are reset to state 0 so the same values are not shown
            // again on the next update.
            if (Msg.p_State == 1 || Time.p_State == 1 || OrderStatus.p_State == 1)
            {
                Msg.p_State = 0;
                Time.p_State = 0;
                OrderStatus.p_State = 0;
                string MessageType = "";
                // For market-pointer records, the whole raw body is kept as Exchange and stored as
                // research, while the displayed text keeps only the part before the first '|'. For
                // example, "Buy now|12" is shown as "Buy now".
                if (a_rec.p_strName.Equals("CM"))
                {
                    MessageType = "MktPointer-Cash";
                    Exchange = Msg.p_Data.ToString();
                    InsertResearchMessageToDB(Msg.p_Data.ToString(),"CASH");
                    string[] split=Msg.p_Data.ToString().Split('|');
                    Msg.p_Data = split[0];
                }
                else if (a_rec.p_strName.Equals("COM"))
                {
                    MessageType = "MktPointer-Comm";
                    Exchange = Msg.p_Data.ToString();
                    InsertResearchMessageToDB(Msg.p_Data.ToString(), "COMMODITY");
                    string[] split = Msg.p_Data.ToString().Split('|');
                    Msg.p_Data = split[0];
                }
                else if (a_rec.p_strName.Equals("ADM"))
                {
                    MessageType = "Admin-Message";
                    bool RoleExists = false;
                    // Field 32 carries the text followed by role IDs, each prefixed by '~'. For
                    // example, "Maintenance~R1~R2" with user role R2 is shown as "Maintenance". A
                    // text with no '~', or no matching role, makes the method return without
                    // showing anything.
                    if (OrderStatus.p_Data.ToString().Contains("~"))
                    {
                        string[] split = OrderStatus.p_Data.ToString().Split('~');
                        for (int i = 1; i < split.Length; i++)
                        {
                            if (split[i].Equals(MdiTrading.UserDetails.SetGetRoleID))
                            {
                                OrderStatus.p_Data = split[0];
                                RoleExists = true;
                                break;
                            }
                        }
                    }
                    if (!RoleExists)
                        return;
                }
                else if (a_rec.p_strName.Equals("RMS"))
                {
                    MessageType = "RMS-Message";
                }
                else if (a_rec.p_strName.Equals("OTHER"))
                {
                    // "OMSUP" only sets the OMS status and is never shown. "OMSDOWN" is consumed
                    // the same way only when m_bAfterloadFlip is set; otherwise it is shown like
                    // any other message.
                    MessageType = "Other Messages";
                    state = OrderStatus.p_Data.ToString();
                    if (state == "OMSUP")
                    {
                        MdiTrading.b_OMSStatus = true;
                        return;
                    }
                    else if (state == "OMSDOWN" && MdiTrading.m_bAfterloadFlip)
                    {
                        MdiTrading.b_OMSStatus = false;
                        return;
                    }
                }
                else
                {
                    // Exchange records use their upper-cased exchange name as the message type.
                    MessageType = a_rec.p_Exchange;
                }
                MsgStruct strMsg;
                strMsg = new MsgStruct();
                // The ADM, RMS and OTHER records show the status text from fid 32; all other
                // records show the body from fid 36.
                if (a_rec.p_strName.Equals("ADM") || a_rec.p_strName.Equals("RMS") || a_rec.p_strName.Equals("OTHER"))
                    strMsg.Msg = OrderStatus.p_Data.ToString();
                else
                    strMsg.Msg = Msg.p_Data.ToString();
                strMsg.Time = Time.p_Data.ToString();
                strMsg.MsgTitle = MessageType;
                // An empty text is dropped before anything is stored or forwarded. With the
                // booster on, the message is stored in the booster; otherwise it is added to the
                // list under its type, if one exists.
                if (strMsg.Msg.Equals(""))
                    return;
                else if (MdiTrading.m_bEnableBooster)
                    MdiTrading.m_FlipBooster.messages.insertMessage(strMsg);
                // If the Inserted Msg Type is matching with the Dictionary key then stored into Dictionary also
                else if (m_msgDictionary.ContainsKey(MessageType))
                {
                    m_msgDictionary[MessageType].Add(strMsg);
                }
                // Without a plugin, forms receive the message as it is; with a plugin, it is
                // wrapped in an OrderInfo whose error-message field carries the text.
                if (Global.newPlugin == null)
                {
                    foreach (Announcements frm in p_arAnnsForms)
                    {
                        if (!frm.IsDisposed)
                            frm.UpdateWatch(strMsg);
                    }
                }
                else
                {
                    // The date in the time text is replaced by the server date in dd/MM/yyyy. A
                    // value such as "D 14:05:09" keeps "14:05:09", and a single-part value keeps
                    // that part. Any exception falls back to the trimmed raw time.
                    string[] split = strMsg.Time.ToString().Trim().Split(' ');
                    OrderInfo order = new OrderInfo();
                    try{
                    if(split.Length > 1)
                        order.SetGetOrderReplyTime = MdiTrading.m_ServerTime.ToString("dd/MM/yyyy", CultureInfo.CreateSpecificCulture("fr-FR")) + " "+ split[1];
                    else if(split.Length > 0)
                        order.SetGetOrderReplyTime = MdiTrading.m_ServerTime.ToString("dd/MM/yyyy", CultureInfo.CreateSpecificCulture("fr-FR")) + " "+ split[0];
                    }
                    catch(Exception)
                    {
                        order.SetGetOrderReplyTime = strMsg.Time.ToString().Trim();
                    }
                    order.SetGetMisc2 = MessageType;
                    order.SetGetErrorMessage = strMsg.Msg.ToString();
                    foreach (Announcements frm in p_arAnnsForms)
                    {
                        if (!frm.IsDisposed)
                            frm.UpdateAnnoucement(order);
                    }
                }
                // With the booster off, the text gets its type as a prefix, for example "
                // [RMS-Message] text". It is then added under "All", and the message area receives
                // this prefixed form. With the booster on, the message area receives the plain
                // text.
                if(!MdiTrading.m_bEnableBooster)
                {
                    strMsg.Msg = " [" + MessageType + "] " + strMsg.Msg;
                    m_msgDictionary["All"].Add(strMsg);
                }
                pMdiMsgArea.UpdateWatch(MessageType, strMsg, Exchange);
            }
        }
        /// <summary>
        /// Acts only when the booster is on, and the number of '|' parts picks the layout. One part
        /// is a broadcast inserted with sequence "0". Two parts are text and sequence number. Eight
        /// parts are text, user, venue, scrip, side, validity, trend and sequence. Any exception is
        /// logged at Info level and swallowed, so a malformed message is simply not stored.
        /// </summary>
        private void InsertResearchMessageToDB(string Message,string MarketPointer)
        {
            try
            {
                string[] MessageArray = Message.Split('|');
                ResearchWorkspaceStruct objResearchMessageStruct;
                objResearchMessageStruct = new ResearchWorkspaceStruct();
                if (MdiTrading.m_bEnableBooster)
                {
                    // For BroadCast Message
                    if (MessageArray.Length == 1)
                    {
                        objResearchMessageStruct.Message = MessageArray[0];
                        objResearchMessageStruct.SequenceNo = "0";
                        objResearchMessageStruct.MarketPointer = MarketPointer;

                        // The date from m_ServerTime and the time from M_ServerTime are formatted
                        // into a string and parsed back into a DateTime.
                        objResearchMessageStruct.LastUpdatedOn = Convert.ToDateTime(MdiTrading.m_ServerTime.ToString("dd-MMM-yyyy") + " " + MdiTrading.M_ServerTime.ToString("hh:mm:ss tt"));
                        MdiTrading.m_FlipBooster.messages.InsertReserachMessage(objResearchMessageStruct);
                    }
                    else if (MessageArray.Length == 2)
                    {
                        objResearchMessageStruct.Message = MessageArray[0];
                        objResearchMessageStruct.SequenceNo = MessageArray[1];
                        objResearchMessageStruct.MarketPointer = MarketPointer;

                        objResearchMessageStruct.LastUpdatedOn = Convert.ToDateTime(MdiTrading.m_ServerTime.ToString("dd-MMM-yyyy") + " " + MdiTrading.M_ServerTime.ToString("hh:mm:ss tt"));
                        // A result of -1 is taken to mean the sequence number is not yet stored,
                        // so each sequence number is inserted at most once.
                        long count = MdiTrading.m_FlipBooster.messages.CheckResearchMsgSeqNoExists(objResearchMessageStruct.SequenceNo);
                        if (count == -1)
                            MdiTrading.m_FlipBooster.messages.InsertReserachMessage(objResearchMessageStruct);
                    }
                    else
                    {
                        ExchangeHelper exchhelper;
                        // The venue part selects the exchange, and the scrip part selects its data
                        // row; an unknown venue throws, and the message ends in the catch below.
                        exchhelper = MdiTrading.CurrentExchanges[MessageArray[2]];
                        System.Data.DataRow exchDR;
                        exchDR = exchhelper.GetEachRow(MessageArray[3]);
                        SelectedSymbol objSelectedsymbol = new SelectedSymbol();

                        objSelectedsymbol.strSymbol = exchDR["SecurityCode"].ToString();
                        objSelectedsymbol.strExchange = exchDR["Venuecode"].ToString();
                        objSelectedsymbol.strInstType = exchDR["InstrumentType"].ToString();
                        objSelectedsymbol.strExpDate = exchDR["ExpirationDate"].ToString();
                        objSelectedsymbol.strStrike = exchDR["StrikePrice"].ToString();
                        objSelectedsymbol.strOptType = exchDR["OptionType"].ToString();
                        objSelectedsymbol.strSeries = exchDR["Series"].ToString();
                        objSelectedsymbol.strVenuScripCode = exchDR["VenueScripCode"].ToString();

                        objResearchMessageStruct.Message = MessageArray[0];
                        objResearchMessageStruct.UserCode = MessageArray[1];
                        objResearchMessageStruct.Venuecode = MessageArray[2];
                        objResearchMessageStruct.VenueScripCode = MessageArray[3];
                        objResearchMessageStruct.BuyOrSell = MessageArray[4];
                        objResearchMessageStruct.ValidUpto = MessageArray[5];
                        objResearchMessageStruct.Trend = MessageArray[6];
                        objResearchMessageStruct.SequenceNo = MessageArray[7];
                        objResearchMessageStruct.InstrumentType = exchDR["InstrumentType"].ToString();
                        objResearchMessageStruct.LastUpdatedOn = Convert.ToDateTime(MdiTrading.m_ServerTime.ToString("dd-MMM-yyyy") + " " + MdiTrading.M_ServerTime.ToString("hh:mm:ss tt"));
                        objResearchMessageStruct.SecurityCode = exchDR["SecurityCode"].ToString();
                        // The strike price from the row is converted to an int; a value that
                        // cannot be converted throws and is handled by the catch.
                        objResearchMessageStruct.StrikePrice = Convert.ToInt32(exchDR["StrikePrice"]);
                        objResearchMessageStruct.MarketPointer = MarketPointer;

                        long count = MdiTrading.m_FlipBooster.messages.CheckResearchMsgSeqNoExists(objResearchMessageStruct.SequenceNo);
                        if (count == -1)
                            MdiTrading.m_FlipBooster.messages.InsertReserachMessage(objResearchMessageStruct);

                    }
                }
            }
            catch (Exception e)
            {
                // Only the exception message is logged, not the message text that failed.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Error in InsertResearchMessageToDB : " + e.Message);
            }
        }
    }
}

/*
 * Holds the logged-in user's details and routes order-status responses into the trading window's
 * views. UserInfo is built from login values: it splits two pipe-separated lists into a
 * venue-to-account map and also keeps the role, parent user, region and dealer locations.
 * UpdateMessageArea turns each OrderStatusDTO into a new OrderInfo, merging every field through
 * CheckOrdInfoUpdation. It then pushes the OrderInfo to the workspace's report or order-status
 * forms, and to a message area that RegisterMessageArea must supply first and that all instances
 * share. VirtlAlertMdi passes alert messages to the MdiTrading window, which shows them as pop-up
 * notifications.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows.Forms;

using Flip_Alert;
using AutoUpdaterLib;

namespace Trading
{
    /// <summary>
    /// Alert subclass bound to one MdiTrading window, so that each alert message it is given ends
    /// up as that window's pop-up notification.
    /// </summary>
    public class VirtlAlertMdi : VirtlAlert
    {
        private MdiTrading m_frmMdi;
        private OMS.Messaging.Messaging m_Messaging;
        public VirtlAlertMdi(MdiTrading frmMdi)
        {
            m_frmMdi = frmMdi;  //this assignment happens only once
            // m_frmMdi is assigned first, so the window reference is already in place when this
            // instance is handed to the new messaging object.
            m_Messaging = new OMS.Messaging.Messaging(this); //this assignment happens only once
        }
        public override void ShowAlertMessage(MsgStruct Message)
        {
            // Leaves all display work to the window. The constructor does not check the window
            // reference, so a null window throws here rather than when the object is built.
            m_frmMdi.ShowPopUpNotify(Message);
        }
    }
    /// <summary>
    /// Session record for the logged-in user: login values, the client flag, the venue-to-account
    /// map and dealer locations, plus several flags stored as strings.
    /// </summary>
    public class UserInfo
    {
        public string m_UserCode;
        public string m_UserName;
        /// <summary>
        /// Stored exactly as passed in. Unlike the code and the name, the constructor does not trim
        /// it.
        /// </summary>
        public string m_Pwd;

        public string m_Role;

        private string m_RoleID;

        /// <summary>
        /// True only when the role, upper-cased, equals CLIENT. The constructor sets it, and it
        /// stays false for any other or null role.
        /// </summary>
        public bool m_bClient;
        private string m_ParentUser;
        private int m_DealerType;
        private string m_Region;
        private List<string> m_lstLocation = new List<string>();

        /// <summary>
        /// Both arrays are filled only when the venue string contains a pipe. For a single venue
        /// they stay null, and only the dictionary holds the pair.
        /// </summary>
        public string[] venueMembership;
        public string[] venueAccIDs;

        /// <summary>
        /// Maps each venue name to the account ID at the same position in the two pipe-separated
        /// lists.
        /// </summary>
        public Dictionary<string, string> m_DictionaryVenue = new Dictionary<string, string>();

        //for googly
        public string gproxy = "0";
        /// <summary>
        /// These flags start as the string "0", and nothing in this class changes them.
        /// </summary>
        public string batchorder = "0";
        public string googly = "0";
        public string AWT = "0";

        public int SetGetDealerType
        {
            set
            {
                m_DealerType = value;
            }
            get
            {
                return m_DealerType;
            }
        }

        #region Constructor
        /// <summary>
        /// Builds the venue map from two parallel pipe-separated strings. For example, venue
        /// "V1|V2" with accIDs "A1|A2" maps V1 to A1 and V2 to A2. If either string is null or
        /// empty, the map stays empty.
        /// </summary>
        public UserInfo(String UCode, String UPwd, String URole, string venue, string accIDs, string UName)
        {
            m_DictionaryVenue.Clear();

            // Trim runs before the try block, so a null code or name throws to the caller instead
            // of being logged.
            m_UserCode = UCode.Trim();
            m_UserName = UName.Trim();
            m_Pwd = UPwd;
            m_Role = URole;

            try
            {
                // The comparison goes through ToUpper, so "client" or "Client" also marks the user
                // as a client.
                if (URole != null && URole.ToUpper().Equals("CLIENT"))
                {
                    m_bClient = true;
                }

                if (venue != null && venue != "" && accIDs != null && accIDs != "")
                {
                    // The split happens only when venue contains a pipe. A single venue paired
                    // with accIDs "A1|A2" stores the whole text "A1|A2" as its one account value.
                    if (venue.Contains("|"))
                    {
                        venueMembership = venue.Split('|');
                        venueAccIDs = accIDs.Split('|');
                        // Pairs entries by index over the venue parts. If accIDs has fewer parts,
                        // indexing past its end throws, and any extra account parts are ignored. A
                        // repeated venue name makes Add throw. In either case the catch logs the
                        // message, and pairs already added stay in the map.
                        for (int i = 0; i < venueMembership.Length; i++)
                        {
                            m_DictionaryVenue.Add(venueMembership[i], venueAccIDs[i]);
                        }
                    }
                    else
                        m_DictionaryVenue.Add(venue, accIDs);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the object is still created with whatever
                // state was set before the failure.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error," Exception in UserInfo..: " + ex.Message);
            }
        }
        #endregion

        #region Getter & Setter Functions
        /// <summary>
        /// Parses the stored role ID text. A null or non-numeric value gives 0; for example, "12"
        /// gives 12 and "ab" gives 0.
        /// </summary>
        public int GetRoleID()
        {
            int ID;
            int.TryParse(SetGetRoleID, out ID);
            return ID;
        }
        public string SetGetRoleID
        {
            set
            {
                m_RoleID = value;
            }
            get
            {
                return m_RoleID;
            }
        }
        /// <summary>
        /// Upper-cases the value on set, so reads always return upper case. Assigning null throws
        /// from ToUpper.
        /// </summary>
        public string SetGetParentUser
        {
            set
            {
                m_ParentUser = value.ToUpper();
            }
            get
            {
                return m_ParentUser;
            }
        }
        public string SetGetRegion
        {
            set
            {
                m_Region = value;
            }
            get
            {
                return m_Region;
            }
        }

        /// <summary>
        /// Appends rather than replaces, so two calls add both sets of locations. Null input is
        /// ignored, and empty parts are skipped; for example, "L1||L2|" adds only L1 and L2.
        /// </summary>
        public void SetDealerLocations(string strLoc)
        {
            if (strLoc == null) return;
            string[] arrLoc = strLoc.Split('|');

            for (int i = 0; i < arrLoc.Length; i++)
            {
                if (!arrLoc[i].Equals(""))
                    m_lstLocation.Add(arrLoc[i]);
            }
        }

        /// <summary>
        /// Returns the internal list itself, so any change the caller makes to it shows up in this
        /// object.
        /// </summary>
        public List<string> GetDealerLocations()
        {
            return m_lstLocation;
        }
        #endregion
    }
    /// <summary>
    /// Updates the order responses that arrived
    /// </summary>
    public class UpdateMessageArea
    {
        /// <summary>
        /// Overwritten from the argument on every update call. Only the non-cascade offline-report
        /// path reads it.
        /// </summary>
        private MdiTrading frmMdi;

        #region Update Flip Message
        /// <summary>
        /// Turns one status message into a fresh OrderInfo and sends it on. Order types 26, 27 and
        /// 28 take the first path, which feeds the offline report views. Every other type needs a
        /// header error code of zero or less and feeds the order book; otherwise nothing happens.
        /// An exception anywhere is logged and ends the call, so views later in the sequence are
        /// not updated.
        /// </summary>
        public void UpdateMessageToMessageArea(OMSMessagingAPI.Messages.Order.Response.OrderStatusDTO StatusDTO,
                                               MdiTrading FrmMdi)
        {
            try
            {
                frmMdi = FrmMdi;
                long lTransID = StatusDTO.getTransID();
                int LegNO = StatusDTO.getLegNO();
                if (StatusDTO.getOrderType() == 26 || StatusDTO.getOrderType() == 27 || StatusDTO.getOrderType() == 28)
                {
                    // Each message gets a new OrderInfo, so each merge below compares the DTO
                    // value against the object's starting value. A null DTO field keeps that
                    // starting value, or becomes an empty string if the starting value is null.
                    OrderInfo ORInfo = new OrderInfo();
                    ORInfo.SetGetTransID = lTransID;
                    ORInfo.SetGetLegNo = LegNO;
                    ORInfo.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
                    ORInfo.SetGetOrderID = CheckOrdInfoUpdation(ORInfo.SetGetOrderID, StatusDTO.getOrderID()).ToString();
                    ORInfo.SetGetOrder_type = CheckOrdInfoUpdation(ORInfo.SetGetOrder_type, StatusDTO.getOrderType());
                    ORInfo.SetGetOrderReply_type = CheckOrdInfoUpdation(ORInfo.SetGetOrderReply_type, StatusDTO.getReplyType());
                    ORInfo.SetGetOrdering_User_id = CheckOrdInfoUpdation(ORInfo.SetGetOrdering_User_id, StatusDTO.getEnteringUserCode()).ToString();
                    ORInfo.SetGetOrdering_client_id = CheckOrdInfoUpdation(ORInfo.SetGetOrdering_client_id, StatusDTO.getOrderingUserCode()).ToString();
                    ORInfo.SetGetClient_type = CheckOrdInfoUpdation(ORInfo.SetGetClient_type, StatusDTO.getProClient()).ToString();
                    ORInfo.SetGetProduct_type = CheckOrdInfoUpdation(ORInfo.SetGetProduct_type, StatusDTO.getProductType()).ToString();
                    ORInfo.SetGetTradingSession = CheckOrdInfoUpdation(ORInfo.SetGetTradingSession, StatusDTO.getMktPhaseCD()).ToString();
                    ORInfo.SetGetScripCode = CheckOrdInfoUpdation(ORInfo.SetGetScripCode, StatusDTO.getVenueScripCode()).ToString();
                    ORInfo.SetGetExchange = CheckOrdInfoUpdation(ORInfo.SetGetExchange, StatusDTO.getVenueCode()).ToString();
                    ORInfo.SetGetLookup_symbol = CheckOrdInfoUpdation(ORInfo.SetGetLookup_symbol, StatusDTO.getSecurityCode()).ToString();
                    ORInfo.SetGetSegment = CheckOrdInfoUpdation(ORInfo.SetGetSegment, StatusDTO.getSegment());
                    ORInfo.SetGetInstType = CheckOrdInfoUpdation(ORInfo.SetGetInstType, StatusDTO.getInstrumentType()).ToString();
                    ORInfo.SetGetSeries = CheckOrdInfoUpdation(ORInfo.SetGetSeries, StatusDTO.getSeries()).ToString();
                    ORInfo.SetGetStrikePrice = CheckOrdInfoUpdation(ORInfo.SetGetStrikePrice, StatusDTO.getStrikePrice()).ToString();
                    ORInfo.SetGetExpDate = CheckOrdInfoUpdation(ORInfo.SetGetExpDate, StatusDTO.getExpirationDate()).ToString();
                    ORInfo.SetGetCallPut = CheckOrdInfoUpdation(ORInfo.SetGetCallPut, StatusDTO.getCallPut()).ToString();
                    ORInfo.SetGetStyle = CheckOrdInfoUpdation(ORInfo.SetGetStyle, StatusDTO.getStyle()).ToString();
                    ORInfo.SetGetQty = CheckOrdInfoUpdation(ORInfo.SetGetQty, StatusDTO.getQty());
                    ORInfo.SetGetDiscQty = CheckOrdInfoUpdation(ORInfo.SetGetDiscQty, StatusDTO.getDiscloseQty());
                    ORInfo.SetGetPrice = CheckOrdInfoUpdation(ORInfo.SetGetPrice, StatusDTO.getPrice());

                    // For spread orders the spread price replaces the plain price just set. If the
                    // spread price is null, the plain price stays.
                    if (StatusDTO.getOrderSubType() == (int)OrderSubType.SPREAD)
                    {
                        ORInfo.SetGetPrice = CheckOrdInfoUpdation(ORInfo.SetGetPrice, StatusDTO.getSpreadPrice());
                    }
                    ORInfo.SetGetBookedPrice = CheckOrdInfoUpdation(ORInfo.SetGetBookedPrice, StatusDTO.getBookedPrice());
                    ORInfo.SetGetBuy_sell = CheckOrdInfoUpdation(ORInfo.SetGetBuy_sell, StatusDTO.getBuySell());
                    ORInfo.SetGetExecAvgRate = CheckOrdInfoUpdation(ORInfo.SetGetExecAvgRate, StatusDTO.getExecAvgRate());
                    ORInfo.SetGetExecQty = CheckOrdInfoUpdation(ORInfo.SetGetExecQty, StatusDTO.getExecQty()).ToString();
                    ORInfo.SetGetLastExecQty = CheckOrdInfoUpdation(ORInfo.SetGetLastExecQty, StatusDTO.getLastExecQty()).ToString();
                    ORInfo.SetGetLastExecRate = CheckOrdInfoUpdation(ORInfo.SetGetLastExecRate, StatusDTO.getLastExecPrice()).ToString();
                    // Pending quantity is the ordered quantity minus the executed quantity, taken
                    // as doubles; for example, 100 ordered and 40 executed give 60.
                    ORInfo.SetGetPendingQty = (double)ORInfo.SetGetQty - (double)ORInfo.SetGetExecQty;
                    ORInfo.SetGetReducedQty = CheckOrdInfoUpdation(ORInfo.SetGetReducedQty, StatusDTO.getReducedQty());
                    ORInfo.SetGetstrOrdStatus = CheckOrdInfoUpdation(ORInfo.SetGetstrOrdStatus, StatusDTO.getOrderStatus()).ToString();

                    //Pending Qty becomes zero in these cases, irrespective of Action Types...
                    if (Convert.ToString(ORInfo.SetGetstrOrdStatus) == ((int)OrdStatus.REJECTED).ToString() ||
                        Convert.ToString(ORInfo.SetGetstrOrdStatus) == ((int)OrdStatus.CANCELLED).ToString() ||
                        Convert.ToString(ORInfo.SetGetstrOrdStatus) == ((int)OrdStatus.A_CANCELLED).ToString())
                    {
                        // The status is compared as the string form of each OrdStatus value's
                        // integer, so the stored status must render as that number to match.
                        ORInfo.SetGetPendingQty = "0";
                    }
                    //Order Reply Time will be visible in OrderBook
                    if (StatusDTO.getOrderReplyTime() != null)
                    {
                        // Formats the reply time as the short date, a space, then the time of day.
                        // With no reply time, the field keeps its starting value.
                        ORInfo.SetGetOrderReplyTime = CheckOrdInfoUpdation(ORInfo.SetGetOrderReplyTime, StatusDTO.getOrderReplyTime().Value.ToShortDateString() + " " + StatusDTO.getOrderReplyTime().Value.TimeOfDay.ToString()).ToString();
                    }

                    ORInfo.SetGetCurrencyCode = CheckOrdInfoUpdation(ORInfo.SetGetCurrencyCode, StatusDTO.getCurrencyCode()).ToString();
                    ORInfo.SetGetChannel = CheckOrdInfoUpdation(ORInfo.SetGetChannel, StatusDTO.getChannel()).ToString();
                    ORInfo.SetGetTriggerPrice = CheckOrdInfoUpdation(ORInfo.SetGetTriggerPrice, StatusDTO.getTriggerPrice());
                    ORInfo.SetGetPrice_cond = CheckOrdInfoUpdation(ORInfo.SetGetPrice_cond, StatusDTO.getPriceCondition()).ToString();
                    ORInfo.SetGetbIOC = CheckOrdInfoUpdation(ORInfo.SetGetbIOC, StatusDTO.getIoc());
                    ORInfo.SetGetAnywhereTrade = CheckOrdInfoUpdation(ORInfo.SetGetAnywhereTrade, StatusDTO.getAnywhereOrder());
                    ORInfo.SetGetTime_cond = CheckOrdInfoUpdation(ORInfo.SetGetTime_cond, StatusDTO.getTifCD());
                    ORInfo.SetGetMFQty = CheckOrdInfoUpdation(ORInfo.SetGetMFQty, StatusDTO.getMinFillQty());
                    ORInfo.SetGetTifdate = CheckOrdInfoUpdation(ORInfo.SetGetTifdate, StatusDTO.getTifDate());
                    ORInfo.SetGetVenueErrorMsg = CheckOrdInfoUpdation(ORInfo.SetGetVenueErrorMsg, StatusDTO.getVenueErrorMessage()).ToString();
                    ORInfo.SetGetECErrorMsg = CheckOrdInfoUpdation(ORInfo.SetGetECErrorMsg, StatusDTO.getEcMessage()).ToString();
                    ORInfo.SetGetOrderSubType = CheckOrdInfoUpdation(ORInfo.SetGetOrderSubType, StatusDTO.getOrderSubType());
                    ORInfo.SetGetCustodianID = CheckOrdInfoUpdation(ORInfo.SetGetCustodianID, StatusDTO.getCustodianID()).ToString();
                    ORInfo.SetGetorder_source = CheckOrdInfoUpdation(ORInfo.SetGetorder_source, StatusDTO.getOrderSource()).ToString();

                    ORInfo.SetGetOrderReply_type = CheckOrdInfoUpdation(ORInfo.SetGetOrderReply_type, StatusDTO.getReplyType());
                    ORInfo.SetGetUserRemarks = CheckOrdInfoUpdation(ORInfo.SetGetUserRemarks, StatusDTO.getRemarks()).ToString();

                    // Request creation time goes through Convert.ToInt64. If merging yields the
                    // empty string, that conversion throws, and the catch ends the update before
                    // any view is refreshed.
                    ORInfo.SetGetOrderElaspedTime = Convert.ToInt64(CheckOrdInfoUpdation(ORInfo.SetGetOrderElaspedTime, StatusDTO.getRequestCreationTime()));
                    ORInfo.SetGetSequenceid = Convert.ToString(CheckOrdInfoUpdation((ORInfo.SetGetSequenceid), StatusDTO.getSequenceID()));
                    // The message area is updated only after RegisterMessageArea has supplied one;
                    // until then this step is skipped.
                    if (m_OmsMsg != null)
                    {
                        m_OmsMsg.DoUpdate(ORInfo);
                    }

                    // With no active workspace, no report form is updated. In a cascade workspace
                    // every OfflineReport among the workspace's forms receives the response; any
                    // other style asks the main window to update its offline report instead.
                    if (MdiTrading.m_ActiveWorkSpc != null)
                    {
                        // Method to update (Offline Report) response
                        if (MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == WorkSpaceStyle.STYLE_CASCADE.ToString())
                        {
                            OfflineReport m_frmOffReport;
                            foreach (Form frm in MdiTrading.m_ActiveWorkSpc.m_wrkSpcForms)
                            {
                                if (frm is OfflineReport)
                                {
                                    if (frm is OfflineReport)
                                    {
                                        m_frmOffReport = (OfflineReport)frm;
                                        m_frmOffReport.SetResponsMessage(ORInfo);                                       
                                    }
                                }
                            }
                        }
                        else
                            frmMdi.UpdateOfflineReport(ORInfo);
                    }

                  
                }
                else
                {
                    // Messages that are not type 26, 27 or 28 and carry a positive error code are
                    // dropped here, with nothing logged or shown.
                    if (StatusDTO.getDTOHeader().getErrorCode() <= 0)
                    {
                        // This path fills the same core fields as the first, plus purchase type,
                        // depository settlement, two extra client codes, folio, DP fields, trade
                        // number and the periodic-plan fields.
                        OrderInfo ORInfo = new OrderInfo();
                        ORInfo.SetGetTransID = lTransID;
                        ORInfo.SetGetLegNo = LegNO;
                        ORInfo.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
                        ORInfo.SetGetOrderID = CheckOrdInfoUpdation(ORInfo.SetGetOrderID, StatusDTO.getOrderID()).ToString();
                        ORInfo.SetGetOrder_type = CheckOrdInfoUpdation(ORInfo.SetGetOrder_type, StatusDTO.getOrderType());
                        ORInfo.SetGetClient_type = CheckOrdInfoUpdation(ORInfo.SetGetClient_type, StatusDTO.getProClient()).ToString();
                        ORInfo.SetGetOrderReply_type = CheckOrdInfoUpdation(ORInfo.SetGetOrderReply_type, StatusDTO.getReplyType());
                        ORInfo.SetGetOrdering_User_id = CheckOrdInfoUpdation(ORInfo.SetGetOrdering_User_id, StatusDTO.getEnteringUserCode()).ToString();
                        ORInfo.SetGetOrdering_client_id = CheckOrdInfoUpdation(ORInfo.SetGetOrdering_client_id, StatusDTO.getOrderingUserCode()).ToString();
                        ORInfo.SetGetProduct_type = CheckOrdInfoUpdation(ORInfo.SetGetProduct_type, StatusDTO.getProductType());
                        ORInfo.SetGetScripCode = CheckOrdInfoUpdation(ORInfo.SetGetScripCode, StatusDTO.getVenueScripCode()).ToString();
                        ORInfo.SetGetExchange = CheckOrdInfoUpdation(ORInfo.SetGetExchange, StatusDTO.getVenueCode()).ToString();
                        ORInfo.SetGetLookup_symbol = CheckOrdInfoUpdation(ORInfo.SetGetLookup_symbol, StatusDTO.getSecurityCode()).ToString();
                        ORInfo.SetGetSegment = CheckOrdInfoUpdation(ORInfo.SetGetSegment, StatusDTO.getSegment());
                        ORInfo.SetGetInstType = CheckOrdInfoUpdation(ORInfo.SetGetInstType, StatusDTO.getInstrumentType()).ToString();
                        ORInfo.SetGetSeries = CheckOrdInfoUpdation(ORInfo.SetGetSeries, StatusDTO.getSeries()).ToString();
                        ORInfo.SetGetStrikePrice = CheckOrdInfoUpdation(ORInfo.SetGetStrikePrice, StatusDTO.getStrikePrice()).ToString();
                        ORInfo.SetGetExpDate = CheckOrdInfoUpdation(ORInfo.SetGetExpDate, StatusDTO.getExpirationDate()).ToString();
                        ORInfo.SetGetCallPut = CheckOrdInfoUpdation(ORInfo.SetGetCallPut, StatusDTO.getCallPut()).ToString();
                        ORInfo.SetGetStyle = CheckOrdInfoUpdation(ORInfo.SetGetStyle, StatusDTO.getStyle()).ToString();
                        ORInfo.SetGetQty = CheckOrdInfoUpdation(ORInfo.SetGetQty, StatusDTO.getQty());
                        ORInfo.SetGetDiscQty = CheckOrdInfoUpdation(ORInfo.SetGetDiscQty, StatusDTO.getDiscloseQty());
                        ORInfo.SetGetPrice = CheckOrdInfoUpdation(ORInfo.SetGetPrice, StatusDTO.getPrice());
                        if (StatusDTO.getOrderSubType() == (int)OrderSubType.SPREAD)
                        {
                            ORInfo.SetGetPrice = CheckOrdInfoUpdation(ORInfo.SetGetPrice, StatusDTO.getSpreadPrice());
                        }
                        ORInfo.SetGetBookedPrice = CheckOrdInfoUpdation(ORInfo.SetGetBookedPrice, StatusDTO.getBookedPrice());
                        ORInfo.SetGetBuy_sell = CheckOrdInfoUpdation(ORInfo.SetGetBuy_sell, StatusDTO.getBuySell());
                        ORInfo.SetGetExecAvgRate = CheckOrdInfoUpdation(ORInfo.SetGetExecAvgRate, StatusDTO.getExecAvgRate());
                        ORInfo.SetGetExecQty = CheckOrdInfoUpdation(ORInfo.SetGetExecQty, StatusDTO.getExecQty());
                        ORInfo.SetGetLastExecQty = CheckOrdInfoUpdation(ORInfo.SetGetLastExecQty, StatusDTO.getLastExecQty()).ToString();
                        ORInfo.SetGetLastExecRate = CheckOrdInfoUpdation(ORInfo.SetGetLastExecRate, StatusDTO.getLastExecPrice()).ToString();
                        ORInfo.SetGetPendingQty = (double)ORInfo.SetGetQty - (double)ORInfo.SetGetExecQty;
                        ORInfo.SetGetReducedQty = CheckOrdInfoUpdation(ORInfo.SetGetReducedQty, StatusDTO.getReducedQty());
                        ORInfo.SetGetstrOrdStatus = CheckOrdInfoUpdation(ORInfo.SetGetstrOrdStatus, StatusDTO.getOrderStatus());
                        //Pending Qty becomes zero in these cases, irrespective of Action Types...
                        if (Convert.ToString(ORInfo.SetGetstrOrdStatus) == ((int)OrdStatus.REJECTED).ToString() ||
                            Convert.ToString(ORInfo.SetGetstrOrdStatus) == ((int)OrdStatus.CANCELLED).ToString() ||
                            Convert.ToString(ORInfo.SetGetstrOrdStatus) == ((int)OrdStatus.A_CANCELLED).ToString())
                        {
                            // Same override as on the first path: the computed pending quantity is
                            // replaced once the status matches one of the three values.
                            ORInfo.SetGetPendingQty = "0";
                        }
                        //Order Reply Time will be visible in OrderBook
                        if (StatusDTO.getOrderReplyTime() != null)
                        {
                            ORInfo.SetGetOrderReplyTime = CheckOrdInfoUpdation(ORInfo.SetGetOrderReplyTime, StatusDTO.getOrderReplyTime().Value.ToShortDateString() + " " + StatusDTO.getOrderReplyTime().Value.TimeOfDay.ToString()).ToString();
                        }

                        ORInfo.SetGetCurrencyCode = CheckOrdInfoUpdation(ORInfo.SetGetCurrencyCode, StatusDTO.getCurrencyCode()).ToString();
                        ORInfo.SetGetChannel = CheckOrdInfoUpdation(ORInfo.SetGetChannel, StatusDTO.getChannel()).ToString();
                        ORInfo.SetGetTriggerPrice = CheckOrdInfoUpdation(ORInfo.SetGetTriggerPrice, StatusDTO.getTriggerPrice());
                        ORInfo.SetGetPrice_cond = CheckOrdInfoUpdation(ORInfo.SetGetPrice_cond, StatusDTO.getPriceCondition()).ToString();
                        ORInfo.SetGetbIOC = CheckOrdInfoUpdation(ORInfo.SetGetbIOC, StatusDTO.getIoc());
                        ORInfo.SetGetAnywhereTrade = CheckOrdInfoUpdation(ORInfo.SetGetAnywhereTrade, StatusDTO.getAnywhereOrder());
                        ORInfo.SetGetTime_cond = CheckOrdInfoUpdation(ORInfo.SetGetTime_cond, StatusDTO.getTifCD());
                        ORInfo.SetGetMFQty = CheckOrdInfoUpdation(ORInfo.SetGetMFQty, StatusDTO.getMinFillQty());
                        ORInfo.SetGetTifdate = CheckOrdInfoUpdation(ORInfo.SetGetTifdate, StatusDTO.getTifDate());
                        ORInfo.SetGetVenueErrorMsg = CheckOrdInfoUpdation(ORInfo.SetGetVenueErrorMsg, StatusDTO.getVenueErrorMessage()).ToString();
                        ORInfo.SetGetECErrorMsg = CheckOrdInfoUpdation(ORInfo.SetGetECErrorMsg, StatusDTO.getEcMessage()).ToString();
                        ORInfo.SetGetOrderSubType = CheckOrdInfoUpdation(ORInfo.SetGetOrderSubType, StatusDTO.getOrderSubType());
                        ORInfo.SetGetCustodianID = CheckOrdInfoUpdation(ORInfo.SetGetCustodianID, StatusDTO.getCustodianID()).ToString();
                        ORInfo.SetGetorder_source = CheckOrdInfoUpdation(ORInfo.SetGetorder_source, StatusDTO.getOrderSource()).ToString();

                        ORInfo.SetGetPurchaseType = CheckOrdInfoUpdation(ORInfo.SetGetPurchaseType, StatusDTO.getPurchaseType());
                        ORInfo.SetGetDepositorySettlement = CheckOrdInfoUpdation(ORInfo.SetGetDepositorySettlement, StatusDTO.getDepositorySettlement()).ToString();
                        ORInfo.SetGetOrderingUserCode2 = CheckOrdInfoUpdation(ORInfo.SetGetOrderingUserCode2, StatusDTO.getClientid2()).ToString();
                        ORInfo.SetGetOrderingUserCode3 = CheckOrdInfoUpdation(ORInfo.SetGetOrderingUserCode3, StatusDTO.getClientid3()).ToString();
                        ORInfo.SetGetFolioNumber = CheckOrdInfoUpdation(ORInfo.SetGetFolioNumber, StatusDTO.getFolioNumber()).ToString();
                        ORInfo.SetGetDpId = CheckOrdInfoUpdation(ORInfo.SetGetDpId, StatusDTO.getDpId()).ToString();
                        ORInfo.SetGetDPClientCode = CheckOrdInfoUpdation(ORInfo.SetGetDPClientCode, StatusDTO.getDpClientCode()).ToString();
                        ORInfo.SetGetMOH = CheckOrdInfoUpdation(ORInfo.SetGetMOH, StatusDTO.getMOH()).ToString();
                        // The trade number is taken from the DTO's getMisc5 value.
                        ORInfo.SetGetTradeNumber = CheckOrdInfoUpdation(ORInfo.SetGetTradeNumber, StatusDTO.getMisc5()).ToString();
                        ORInfo.SetGetTradingSession = CheckOrdInfoUpdation(ORInfo.SetGetTradingSession, StatusDTO.getMktPhaseCD()).ToString();
                        ORInfo.SetGetUserRemarks = CheckOrdInfoUpdation(ORInfo.SetGetUserRemarks, StatusDTO.getRemarks()).ToString();
                        ORInfo.SetGetOrderElaspedTime = Convert.ToInt64(CheckOrdInfoUpdation(ORInfo.SetGetOrderElaspedTime, StatusDTO.getRequestCreationTime()));
                        ORInfo.SetGetSequenceid = Convert.ToString(CheckOrdInfoUpdation((ORInfo.SetGetSequenceid), StatusDTO.getSequenceID()));
                        // Days, periodicity and month combination are parsed as integers. A
                        // missing or non-numeric value leaves 0; for example, "3" gives 3 and ""
                        // gives 0.
                        int inNoOfDays = 0, Periodicity = 0, MonthCombination = 0;
                        int.TryParse(CheckOrdInfoUpdation(ORInfo.SetGetDaysorDates, StatusDTO.getDaysOrDates()).ToString(), out inNoOfDays);
                        int.TryParse(CheckOrdInfoUpdation(ORInfo.SetGetPeriodicity, StatusDTO.getPeriodicity()).ToString(), out Periodicity);
                        // The old value passed here is the local 0, so the result depends only on
                        // the DTO. It is the DTO's month combination, or the empty string, which
                        // parses to 0.
                        int.TryParse(CheckOrdInfoUpdation(MonthCombination, StatusDTO.getMonthCombination()).ToString(), out MonthCombination);
                        ORInfo.SetGetDaysorDates = inNoOfDays; ORInfo.SetGetPeriodicity = Periodicity;
                        ORInfo.SetGetFrequency = CheckOrdInfoUpdation(ORInfo.SetGetFrequency, StatusDTO.getFrequency()).ToString();
                        // Only a frequency whose integer value is above zero picks a month slot.
                        // Its name chooses the quarterly, semi-annual or annual property, and any
                        // other name leaves all three as they were.
                        if ((int)ORInfo.SetGetFrequency > 0)
                        {
                            if (ORInfo.SetGetFrequency.ToString() == "QUARTERLY")
                                ORInfo.SetGetQuarterlyMonthCombination = MonthCombination;
                            else if (ORInfo.SetGetFrequency.ToString() == "SEMI_ANUALLY")
                                ORInfo.SetGetSemiMonthCombination = MonthCombination;
                            else if (ORInfo.SetGetFrequency.ToString() == "ANUALLY")
                                ORInfo.SetGetAnuallyMonthCombination = MonthCombination;
                        }

                        // Method to update Orderbook response

                        if (MdiTrading.m_ActiveWorkSpc != null)
                        {
                            // In a cascade workspace every OrderStatus form among the workspace's
                            // forms is updated; otherwise only the shared
                            // MdiTrading.frmOrderStatus is, if one exists. Unlike the first path,
                            // the order book is updated before the message area.
                            if (MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == WorkSpaceStyle.STYLE_CASCADE.ToString())
                            {
                                OrderStatus m_frmOrderStatus;
                                foreach (Form frm in MdiTrading.m_ActiveWorkSpc.m_wrkSpcForms)
                                {
                                    if (frm is OrderStatus)
                                    {
                                        if (frm is OrderStatus)
                                        {
                                            m_frmOrderStatus = (OrderStatus)frm;
                                            m_frmOrderStatus.UpdateOrderBookInfo(ORInfo);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (MdiTrading.frmOrderStatus != null)
                                {
                                    MdiTrading.frmOrderStatus.UpdateOrderBookInfo(ORInfo);
                                }
                            }
                        }

                        if (m_OmsMsg != null)
                        {
                            m_OmsMsg.DoUpdate(ORInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs and swallows the error, so the caller is never told that some views may
                // have been updated and others not.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error,"Error in UpdateMessageToMessageArea() inUpdatemessagearea(): " + ex.Message);
            }
        }
        // checks the orderinfo to update if any value is recived to update or it will retain the existing value
        private object CheckOrdInfoUpdation(object OldVal, object NewVal)
        {
            string blank = "";
            // The new value wins when it is not null, then the old value when that is not null,
            // else an empty string. For example, (null, 7) gives 7, ("5", null) gives "5" and
            // (null, null) gives "".
            if (OldVal != null)
            {
                if (NewVal != null)
                    return NewVal;
                else
                    return OldVal;
            }
            if (NewVal == null)
            {
                return blank;
            }
            return NewVal;
        }
        #endregion

        #region  Message Area Updation Code...

        /// <summary>
        /// Static, so one registered message area is shared by every UpdateMessageArea instance. It
        /// is null until RegisterMessageArea runs.
        /// </summary>
        private static MdiMsgArea m_OmsMsg;
        /// <summary>
        /// Registering again replaces the area for all instances at once, and passing null turns
        /// message-area updates off.
        /// </summary>
        public void RegisterMessageArea(MdiMsgArea OmsMsg)
        {
            m_OmsMsg = OmsMsg;
        }
        #endregion
    }
}

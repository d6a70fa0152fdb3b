using System;
using System.Xml.Serialization;

namespace Trading
{

    /// <summary>
    /// Most SetGetX properties read and write one field of their own. A few fields are shared:
    /// m_Month is read by three month-combination properties, and m_strClientName by both
    /// SetGetUserName and SetGetstrClientName. Some pairs with similar names point to different
    /// fields: SetGetOrderType and SetGetSendOrderType, and SetGetOrderReply_type and
    /// SetGetstrOrderReplytype. Check the backing field before assuming two properties are linked.
    /// </summary>
    public class OrderInfo
    {
      #region field
        /// <summary>
        /// Written by SetGetProtectionPerc. Text that does not parse as a double stores 0 and
        /// replaces the previous value.
        /// </summary>
        [XmlElement("ProtectionPercentage")]
        private double m_ProtectionPercentage;
        /// <summary>
        /// Holds the integer value of a BuySellValues member. SetGetBuy_sell takes the numbers for
        /// BUY, SELL and CROSS from the enum itself rather than from literals.
        /// </summary>
        [XmlElement("Byusell")]
        private int m_Buy_sell;
        [XmlElement("Producttype")]
        private int m_Product_type;
        [XmlElement("SubProducttype")]
        private int m_Sub_Product_type;
        /// <summary>
        /// The code stored here for LMT and STL depends on m_Price at the moment the code is set. A
        /// later change to the price does not recompute it.
        /// </summary>
        [XmlElement("Pricecond")]
        private int m_Price_cond;
        [XmlElement("Symbolname")]
        private string m_Lookup_symbol;
        [XmlElement("Scripcode")]
        private string m_strScripCode;
        [XmlElement("LMuniqueID")]
        private string m_LMuniqueID;
        [XmlElement("SubLMuniqueID")]
        private string m_SubLMuniqueID;
        [XmlElement("Exchange")]
        private string m_Exchange;
        [XmlElement("Series")]
        private string m_Series;
        /// <summary>
        /// Exposed as SetGetQty. It is kept as a double, so fractional quantities can be stored as
        /// given.
        /// </summary>
        [XmlElement("Ordqty")]
        private double m_Order_size;
        [XmlElement("MFQty")]
        private double m_MFqty;
        /// <summary>
        /// Stored exactly as parsed. Rounding to the exchange precision happens only when
        /// SetGetPrice is read, so the field can hold more decimal places than any reader sees.
        /// </summary>
        [XmlElement("Price")]
        private double m_Price;
        [XmlElement("BookedPrice")]
        private double m_BookedPrice;
        [XmlElement("Loginid")]
        private string m_Login_id;
        [XmlElement("Clientid")]
        private string m_Ordering_client_id;
        [XmlElement("Userid")]
        private string m_Ordering_User_id;
        [XmlElement("Clienttype")]
        private string m_Client_type;
        /// <summary>
        /// Written only by unboxing an int in SetGetOrder_type. The text codes used by
        /// SetGetstrOrderReplytype are never parsed into this field.
        /// </summary>
        [XmlElement("Ordtype")]
        private int m_Order_type;
        /// <summary>
        /// Separate from m_ExternalOrderReply_type, even though both getters cast to the same
        /// OrderTypeValue enum.
        /// </summary>
        [XmlElement("OrdReplytype")]
        private int m_OrderReply_type;
        /// <summary>
        /// Kept unrounded, like m_Price. SetGetTriggerPrice rounds it only when read.
        /// </summary>
        [XmlElement("Triggerprice")]
        private double m_Trigger_price;
        /// <summary>
        /// Always stored trimmed, because the setter calls Trim on the value it is given.
        /// </summary>
        [XmlElement("participantid")]
        private string m_Participant_id;
        [XmlElement("Discqty")]
        private double m_Disc_qty;
        [XmlElement("Timecond")]
        private int m_Time_cond;
        [XmlElement("Remarks")]
        private string m_Remarks;
        /// <summary>
        /// An int despite the b prefix. It is 1 for "True", 0 for "False", or any other number
        /// given as text or as a boxed int.
        /// </summary>
        [XmlElement("Ioc")]
        private int m_bIOC;
        [XmlElement("Segment")]
        private int m_Segment;
        /// <summary>
        /// An int status code despite the str prefix. SetGetstrOrdStatus maps the text codes into
        /// it and reads it back as OrderStatusValues.
        /// </summary>
        [XmlElement("Ordstatus")]
        private int m_strOrdStatus;
        [XmlElement("AnyWhere")]
        private int m_AnyWhere;
        [XmlElement("OTOrdReceiverRplType")]        
        private int m_OTOrdReceiverRpl_type;
        [XmlElement("OTOslNo")]        
        private long m_OTOslNo;
        [XmlElement("OTRMsgSlNo")]        
        private long  m_OTRMsgSlNo;
        [XmlElement("ErrorData")]
        [XmlElement("PriceType")]        
        private int m_PriceType;
        private string m_ErrorData;
        /// <summary>
        /// Declared long, but the setter unboxes the value as int, so only values in the int range
        /// can be written through the property.
        /// </summary>
        [XmlElement("OrderTerminals")]
        private long m_OrderTerminals;
        /// <summary>
        /// Shared by SetGetUserName and SetGetstrClientName. Writing through either property
        /// changes what the other one returns.
        /// </summary>
        [XmlElement("Clientname")]
        private string m_strClientName;
        [XmlElement("Instrid")]
        private string m_strInstrId;
        /// <summary>
        /// Order source code. Text codes store 0 to 4 and 7; other numbers reach it only as numeric
        /// text or as a boxed int.
        /// </summary>
        [XmlElement("Ordsource")]
        private int order_source;
        [XmlElement("Insttype")]
        private string m_InstType;
        [XmlElement("Expdate")]
        private DateTime m_ExpDate;
        [XmlElement("Strikeprice")]
        private double m_StrikePrice;
        [XmlElement("Callput")]
        private string m_CallPut;
        [XmlElement("Style")]
        private string m_Style;
        [XmlElement("Trandid")]        
        private long m_TransID;
        [XmlElement("Legno")]
        private int m_LegNo;
        [XmlElement("TotalLegNo")]
        private int m_TotalLegNo;
        [XmlElement("Ordid")]    
        private string m_OrderID;        
        [XmlElement("Execavgrate")]
        private double m_ExecAvgRate;
        [XmlElement("Execqty")]
        private double m_ExecQty;
        [XmlElement("LastExecqty")]
        private double m_LastExecQty;
        [XmlElement("LastExecRate")]
        private double m_LastExecRate;
        [XmlElement("PendingQty")]
        private double m_PendingQty;
        [XmlElement("Reducedqty")]
        private double m_ReducedQty;
        [XmlElement("Ordreplytime")]
        private string m_OrderReplyTime;
        [XmlElement("Currencycode")]
        private string m_CurrencyCode;
        [XmlElement("Channel")]
        private int m_Channel;
        [XmlElement("IsTriggered")]
        private int m_IsTriggered;
        [XmlElement("IsModifyPending")]
        private int m_IsModifyPending;
        /// <summary>
        /// Written by SetGetTifdate. Text that does not parse leaves DateTime.MinValue.
        /// </summary>
        [XmlElement("TifDate")]
        private DateTime m_TifDate;
        /// <summary>
        /// Changes only when SetGetOpenClose receives the Open or Close value of Open_CloseValues.
        /// Any other number leaves it as it was.
        /// </summary>
        [XmlElement("OpenClose")]
        private int m_OpenClose;
        [XmlElement("VenueErrorMsg")]
        private string m_VenueErrorMsg;        
        [XmlElement("OrderSubType")]
        private int m_OrderSubType;
        [XmlElement("IndexOrSymbol")]    
        private int m_IndexOrSymbol;
        [XmlElement("OrderApptype")]
        private int m_AppType;
        [XmlElement("IsOnlineOrder")]
        private bool m_bOnlineOrder;        
        /// <summary>
        /// Backs SetGetSendOrderType. It is not related to the object field OrderType, which backs
        /// SetGetOrderType.
        /// </summary>
        [XmlElement("OrderType")]    
        private int m_OrderType;        
        private int m_NewOrder;
        /// <summary>
        /// Kept as untyped objects. The properties store and return them unchanged, so the caller
        /// decides their runtime type.
        /// </summary>
        private object m_BeforeOrderImpactCost, m_AfterOrderImpactCost;
        [XmlElement("CounterClient")]        
        private string m_CounterClientID;        
        [XmlElement("CustodianID")]
        private string m_CustodianID;
        [XmlElement("ExternalTransID")]        
        private string m_ExternalTransID;        
        private string m_InternalTransID;        
        [XmlElement("FixType")]        
        private string m_FixType;        
        [XmlElement("FixAccountID")]        
        private string m_FixAccountID;        
        /// <summary>
        /// Order request quantity, returned unrounded by SetGetOrdReqQty.
        /// </summary>
        private double m_OrdReqQty;
        /// <summary>
        /// Order request price. SetGetOrdReqPrice rounds it to the exchange precision only when
        /// read.
        /// </summary>
        private double m_OrdReqPrice;
        private string m_WorkingDealer;
        [XmlElement("BatchId")]
        private string m_BatchOrdID;
        [XmlElement("Lot")]
        private string m_Lot;    
        [XmlElement("Units")]
        private long m_Units;    
        [XmlElement("PHONENO")]
        private string m_PhoneNo;    
        [XmlElement("DPRCiel")]
        private string m_DprCeil;    
        [XmlElement("DPRFloor")]
        private string m_DprFloor;    
        /// <summary>
        /// Holds "N" for PHYSICAL, "Y" for DEMAT, or any other text exactly as given.
        /// </summary>
        [XmlElement("DepositorySettlement")]
        private string m_DepositorySettlement;

        [XmlElement("PurchaseType")]
        private int m_PurchaseType;
        
        [XmlElement("DpId")]
        private string m_DpId;    
        [XmlElement("DpClientCode")]        
        private string m_DpClientCode;    
        [XmlElement("OrderingUserCode2")]
        private string m_OrderingUserCode2;    
        [XmlElement("OrderingUserCode3")]
        private string m_OrderingUserCode3;    
        [XmlElement("MOH")]
        private string m_MOH;    
        [XmlElement("Client2Name")]
        private string m_Client2Name;    
        [XmlElement("Client3Name")]
        private string m_Client3Name;    
        [XmlElement("Client2Pan")]
        private string m_Client2Pan;    
        [XmlElement("Client3Pan")]
        private string m_Client3Pan;    
        [XmlElement("Client2Kyc")]
        private string m_Client2Kyc;    
        [XmlElement("Client3Kyc")]
        private string m_Client3Kyc;    
        [XmlElement("FolioNumber")]
        private string m_FolioNumber;    
        [XmlElement("TradeNumber")]
        private string m_TradeNumber;
        [XmlElement("LotSize")]
        private double m_LotSize;
        [XmlElement("PriceNumerator")]
        private double m_PriceNumerator;
        [XmlElement("PriceDenominator")]
        private double m_PriceDenominator;
        
        [XmlElement("GeneralNumerator")]
        private double m_GeneralNumerator;
        
        [XmlElement("GeneralDenominator")]
        private double m_GeneralDenominator;
        
        [XmlElement("UserRemarks")]
        private string m_UserRemarks;
        
        [XmlElement("ECErrorMsg")]
        private string m_ECErrorMsg;
        
        [XmlElement("TradingSession")]
        private int m_TradingSession;
        
        [XmlElement("OrderElaspedTime")]
        private long m_OrderElaspedTime;
        
        [XmlElement("TransactionPassword")]
        private string m_TransactionPassword = "";
        
        [XmlElement("orderConditions ")]    
        [XmlElement("SEQUENCEID")]
        private int m_orderConditions;
        [XmlElement("instrumentConditions ")]    
        private int m_instrumentConditions;
        /// <summary>
        /// A plain string with no parsing in either direction, exposed through SetGetSequenceid.
        /// </summary>
        private string Sequenceid;
        [XmlElement("NoLegs")]
        private int m_noLegs;
        
        [XmlElement("priorityCode")]
        private int m_priorityCode;
        
        [XmlElement("Misc3")]
        private string Misc3;
        
        [XmlElement("Misc2")]
        private string Misc2;
        
        [XmlElement("GroupID")]
        private int GroupID;
        
        [XmlElement("GroupName")]
        private string GroupName;
        
        [XmlElement("DNC")]
        private int DNC;
        
        [XmlElement("ErrorMessage")]
        private string ErrorMessage;
        
        [XmlElement("SerialNo")]
        private long m_SerialNo;
        
        [XmlElement("BoughtQty")]
        private double BoughtQty;
        
        [XmlElement("SoldQty")]
        private double SoldQty;
        
        [XmlElement("BookedPandL")]
        private double BookedPandL;
        
        [XmlElement("FrmReceivedBuyQty")]
        private double FrmReceivedBuyQty;
        
        [XmlElement("FrmReceivedBuyVal")]
        private double FrmReceivedBuyVal;
        
        [XmlElement("FrmReceivedSellQty")]
        private double FrmReceivedSellQty;
        
        [XmlElement("FrmReceivedSellVal")]
        private double FrmReceivedSellVal;
        
        [XmlElement("BuyVal")]
        private double BuyVal;
        
        [XmlElement("SellVal")]
        private double SellVal;
        
        [XmlElement("ToConvertedBuyQty")]
        private double ToConvertedBuyQty;
        
        [XmlElement("ToConvertedBuyVal")]
        private double ToConvertedBuyVal;
        
        [XmlElement("ConvertedSellQty")]
        private double ConvertedSellQty;
        
        [XmlElement("ConvertedSellVal")]
        private double ConvertedSellVal;
        
        [XmlElement("PendingBoughtQty")]
        private double PendingBoughtQty;
        
        [XmlElement("PendingSoldQty")]
        private double PendingSoldQty;
        private string MessageType;
        private string Licence;

        /// <summary>
        /// Public, and also wrapped by SetGetFilterType, so it can be changed with or without going
        /// through the property.
        /// </summary>
        public int FilterType;
        /// <summary>
        /// Source and target product codes for a conversion. Their setters map MTF to 5, while
        /// SetGetProduct_type maps MTF to 6.
        /// </summary>
        private int m_FromProduct_type;
        private int m_ToProduct_type;
        
        [XmlElement("PendingFrmBoughtQty")]
        private double PendingFrmBoughtQty;
        
        [XmlElement("PendingFrmSoldQty")]
        private double PendingFrmSoldQty;
        
        [XmlElement("PendingToSoldQty")]
        private double PendingToSoldQty;
        
        [XmlElement("PendingToBoughtQty")]
        private double PendingToBoughtQty;
        
        /// <summary>
        /// Stored as untyped objects, unlike the double-backed BookedPandL, and passed through
        /// without parsing.
        /// </summary>
        [XmlElement("FromBookedPandL")]
        private object FromBookedPandL;
        
        [XmlElement("ToBookedPandL")]
        private object ToBookedPandL;
        
        [XmlElement("Frequency")]    
        private int m_Frequency;
        
        [XmlElement("DaysorDate")]        
        private int m_DaysorDates;
        
        [XmlElement("Periodicity")]
        private int m_Periodicity;
        
        /// <summary>
        /// Shared month code. The quarterly, semi-annual and annual combination setters all write
        /// it, and each getter casts the same integer to its own enum. For example, setting the
        /// annual combination to "MAR" stores 3, which the quarterly getter then returns as the
        /// QuarterlyValue member with value 3.
        /// </summary>
        [XmlElement("Month")]
        private int m_Month;
        
        /// <summary>
        /// Filled only by SetGetstrOrderReplytype. It is separate from m_OrderReply_type.
        /// </summary>
        [XmlElement("ExternalOrdReplytype")]
        private int m_ExternalOrderReply_type;
        
        [XmlElement("SpreadPrice")]
        private double m_SpreadPrice;
        
        [XmlElement("SpreadScripCode")]
        private string m_SpreadScripCode;
        
        [XmlElement("Expdate1")]
        private DateTime m_ExpDate1;
        
        [XmlElement("Expdate2")]
        private DateTime m_ExpDate2;
        
        /// <summary>
        /// Margin request kind, read back as FOMarginReqTypeValue. The field name is spelled as it
        /// stands.
        /// </summary>
        [XmlElement("RequsetType")]
        private int m_RequsetType;
        
        /// <summary>
        /// Written by SetGetGoodTillDate. Text that does not parse leaves DateTime.MinValue.
        /// </summary>
        [XmlElement("GTD")]
        private DateTime m_GTDate;

        [XmlElement("TriggerCondition")]
        private string m_TrigrCondtn;
        
        [XmlElement("TriggerRate")]
        private double m_TriggrRate;
        
        [XmlElement("Flag")]
        private int m_flag;
        /// <summary>
        /// These hold whatever object is assigned and are returned unchanged. OrderType is distinct
        /// from m_OrderType.
        /// </summary>
        private object OrderType;
        private object MarketPhase;
        /// <summary>
        /// Stored as an int. SetGetRequestType converts text codes into it and casts it back to
        /// requestType when read.
        /// </summary>
        private int RequestType;
        private object PendingModify;
        private object ReqId;
        private object TfaToken;
        /// <summary>
        /// The decimal ledger, bank, margin and profit-and-loss amounts from here through
        /// PREMIUMRELESED have plain properties with no parsing or rounding. Each is set and read
        /// only as a decimal.
        /// </summary>
        private decimal CASHLEDGER;
        private decimal FAOLEDGER;
        private int COMPANYID;
        private int EXCLUDERMSUSERS;
        private int MASTERBLOCK;
        private int HIGHRISK;
        private decimal BANKCASHDEPOSIT;
        private decimal BANKCASHWITHRAW;
        private decimal BANKFAODEPOSIT;
        private decimal BANKFAOWITHDRAW;
        private decimal BANKCOMDEPOSIT;
        private decimal BANKCOMWITHDRAW;
        private decimal ADDMARGINNSEFO;
        private decimal ADDMARGINNSECD;
        private decimal ADDMARGINNMCE;
        private decimal ADDMARGINNCDEX;
        private decimal ADDMARGINMCX;
        private decimal ADDMARGINMCXSX;
        private decimal ADDMARGINDGCX;
        private decimal SPANMARGINNMCE;
        private decimal SPANMARGINMCX;
        private decimal SPANMARGINNSEFO;
        private decimal SPANMARGINNSECD;
        private decimal SPANMARGINNCDEX;
        private decimal SPANMARGINMCXSX;
        private decimal SPANMARGINDGCX;
        private decimal COMLedger;
        private decimal ADDMARGINDGCXINTRADAY;
        private decimal ADDMARGINMCXINTRADAY;
        private decimal ADDMARGINNCDEXINTRADAY;
        private decimal ADDMARGINNMCEINTRADAY;
        private decimal ADDMARGINBSEFOINTRADAY;
        private decimal ADDMARGINNSECDINTRADAY;
        private decimal ADDMARGINNSEFOINTRADAY;
        private decimal ADDMARGINBSEFO;
        private decimal SPANMARGINBSEFO;
        private decimal cashSales;
        private decimal btstMarginBooked;
        private decimal btstMarginReleased;
        private decimal mtfMarginBooked;
        private decimal mtfMarginReleased;
        private decimal marginPandL;
        private decimal cashPandL;
        private decimal faoPandL;
        private decimal comPandL;
        private decimal btstPandL;
        private decimal mtfPandL;
        private decimal cashPurchase;
        private decimal premiumBooked;
        private decimal marginPurchase;
        private decimal marginSales;
        private decimal PREMIUMRELESED;
        private string MTMvoilation;
        private string Marginvoilation;
        private string EmailID;
        private decimal AddmgnMcxsxIntraday;
        private decimal CdLedger;
        /// <summary>
        /// Request-mode code. Its setter converts non-string values with Convert.ToInt16 instead of
        /// unboxing them.
        /// </summary>
        private int clientReqMode;
        private string OrderingAccountId;
        private decimal Addmgnmcxsxfo;
        private decimal AddmgnmcxsxfoIntraday;
        private decimal Spanmarginmcxsxfo;
        private decimal PENDINGCHECK;
        private decimal ABP;
        private decimal PLEDGEVALUE;
        private decimal ACTUALHOLDINGVALUE;
        private bool Productconversion;
        private int m_EXCLUDERMSMESSAGEPOPUP;
        /// <summary>
        /// A double, unlike the decimal amounts around it, so it is exposed as a double property.
        /// </summary>
        private double m_ADMINDEPOSIT;

        private decimal m_DPQTY;
        private decimal m_PREDPQTYVAL;
        private string Type;
        #endregion field

        #region property

        /// <summary>
        /// The properties from here up to SetGetSpreadPrice pass values straight between the caller
        /// and the field, with no conversion.
        /// </summary>
        public decimal SetGetPREDPQTYVAL
        {
            get { return m_PREDPQTYVAL; }
            set { m_PREDPQTYVAL = value; }
        }

        public decimal SetGetDPQTY
        {
            get { return m_DPQTY; }
            set { m_DPQTY = value; }
        }
        public double SetGetADMINDEPOSIT
        {
            get { return m_ADMINDEPOSIT; }
            set { m_ADMINDEPOSIT = value; }
        }
        public int SetGetEXCLUDERMSMESSAGEPOPUP
        {
            get { return m_EXCLUDERMSMESSAGEPOPUP; }
            set { m_EXCLUDERMSMESSAGEPOPUP = value; }
        }
        /// <summary>
        /// Backed by the public field m_ORDERROUTE declared at the end of the class, which starts
        /// as an empty string.
        /// </summary>
        public string SetGetORDERROUTE
        {
            get { return m_ORDERROUTE; }
            set { m_ORDERROUTE = value; }
        }

        /// <summary>
        /// Backed by the public field m_OMS, which starts as "1". Code can also write that field
        /// directly without this property.
        /// </summary>
        public string SetGetOMS
        {
            get { return m_OMS; }
            set { m_OMS = value; }
        }

        public bool SetGetProductconversion
        {
            get { return Productconversion; }
            set { Productconversion = value; }
        }
        public decimal SetGetACTUALHOLDINGVALUE
        {
            get { return ACTUALHOLDINGVALUE; }
            set { ACTUALHOLDINGVALUE = value; }
        }

        public decimal SetGetPLEDGEVALUE
        {
            get { return PLEDGEVALUE; }
            set { PLEDGEVALUE = value; }
        }

        public decimal SetGetABP
        {
            get { return ABP; }
            set { ABP = value; }
        }
        public decimal SetGetPENDINGCHECK
        {
            get { return PENDINGCHECK; }
            set { PENDINGCHECK = value; }
        }
        public decimal SetGetSpanmarginmcxsxfo
        {
            get { return Spanmarginmcxsxfo; }
            set { Spanmarginmcxsxfo = value; }
        }
        public decimal SetGetAddmgnmcxsxfoIntraday
        {
            get { return AddmgnmcxsxfoIntraday; }
            set { AddmgnmcxsxfoIntraday = value; }
        }
        public decimal SetGetAddmgnmcxsxfo
        {
            get { return Addmgnmcxsxfo; }
            set { Addmgnmcxsxfo = value; }
        }
        public decimal SetGetCdLedger
        {
            get { return CdLedger; }
            set { CdLedger = value; }
        }
        public decimal SetGetAddmgnMcxsxIntraday
        {

            get { return AddmgnMcxsxIntraday; }
            set { AddmgnMcxsxIntraday = value; }
        }

        /// <summary>
        /// The setter calls value.ToString(), so null throws NullReferenceException. Text that does
        /// not parse as a double stores 0. The getter returns a boxed double, so callers unbox it
        /// with (double).
        /// </summary>
        public object SetGetSpreadPrice
        {

            get { return m_SpreadPrice; }
            set { double.TryParse(value.ToString(), out m_SpreadPrice); }
        }

        public string SetGetSpreadScripCode
        {
            get { return m_SpreadScripCode; }
            set { m_SpreadScripCode = value; }
        }

        /// <summary>
        /// Parses value.ToString() with DateTime.TryParse. For example, "abc" stores
        /// DateTime.MinValue and replaces any earlier date. The getter returns the DateTime boxed
        /// as object.
        /// </summary>
        public object SetGetExpDate1
        {
            get { return m_ExpDate1; }
            set { DateTime.TryParse(value.ToString(), out m_ExpDate1); }
        }
        /// <summary>
        /// Same parsing as SetGetExpDate1, but for the second expiry date.
        /// </summary>
        public object SetGetExpDate2
        {
            get { return m_ExpDate2; }
            set { DateTime.TryParse(value.ToString(), out m_ExpDate2); }
        }

        public string SetGetEmailID
        {
            get { return EmailID; }
            set { EmailID = value; }
        }
        public string SetGetType
        {
            get { return Type; }
            set { Type = value; }
        }
        public string SetGetMarginvoilation
        {
            get { return Marginvoilation; }
            set { Marginvoilation = value; }


        }
        public string SetGetMTMvoilation
        {
            get { return MTMvoilation; }
            set { MTMvoilation = value; }
        }

        public decimal SetGetPREMIUMRELESED
        {
            get { return PREMIUMRELESED; }
            set { PREMIUMRELESED = value; }
        }

        public decimal SetGetcashSales
        {
            get { return cashSales; }
            set { cashSales = value; }
        }
        public decimal SetGetmarginSales
        {
            get { return marginSales; }
            set { marginSales = value; }
        }
        public decimal SetGetmarginPurchase
        {
            get { return marginPurchase; }
            set { marginPurchase = value; }
        }
        public decimal SetGetpremiumBooked
        {
            get { return premiumBooked; }
            set { premiumBooked = value; }
        }
        public decimal SetGetcashPurchase
        {
            get { return cashPurchase; }
            set { cashPurchase = value; }
        }
        public decimal SetGetmtfPandL
        {
            get { return mtfPandL; }
            set { mtfPandL = value; }
        }
        public decimal SetGetbtstPandL
        {
            get { return btstPandL; }
            set { btstPandL = value; }
        }
        public decimal SetGetcomPandL
        {
            get { return comPandL; }
            set { comPandL = value; }
        }
        public decimal SetGetfaoPandL
        {
            get { return faoPandL; }
            set { faoPandL = value; }
        }
        public decimal SetGetcashPandL
        {
            get { return cashPandL; }
            set { cashPandL = value; }
        }
        public decimal SetGetmarginPandL
        {
            get { return marginPandL; }
            set { marginPandL = value; }
        }
        public decimal SetGetmtfMarginReleased
        {
            get { return mtfMarginReleased; }
            set { mtfMarginReleased = value; }
        }
        public decimal SetGetmtfMarginBooked
        {
            get { return mtfMarginBooked; }
            set { mtfMarginBooked = value; }
        }
        public decimal SetGetbtstMarginReleased
        {
            get { return btstMarginReleased; }
            set { btstMarginReleased = value; }
        }
        public decimal SetGetbtstMarginBooked
        {
            get { return btstMarginBooked; }
            set { btstMarginBooked = value; }
        }
        /// <summary>
        /// Backed by UpdateUserdetails, which is initialised to true, so the property reads true
        /// until something assigns false.
        /// </summary>
        public bool SetGetUpdateUserdetails
        {
            get { return UpdateUserdetails; }
            set { UpdateUserdetails = value; }
        }
        public decimal SetGetSPANMARGINBSEFO
        {
            get { return SPANMARGINBSEFO; }
            set { SPANMARGINBSEFO = value; }
        }
        public decimal SetGetADDMARGINBSEFO
        {
            get { return ADDMARGINBSEFO; }
            set { ADDMARGINBSEFO = value; }
        }
        public decimal SetGetADDMARGINNSEFOINTRADAY
        {
            get { return ADDMARGINNSEFOINTRADAY; }
            set { ADDMARGINNSEFOINTRADAY = value; }
        }
        public decimal SetGetADDMARGINNSECDINTRADAY
        {
            get { return ADDMARGINNSECDINTRADAY; }
            set { ADDMARGINNSECDINTRADAY = value; }
        }
        public decimal SetGetADDMARGINBSEFOINTRADAY
        {
            get { return ADDMARGINBSEFOINTRADAY; }
            set { ADDMARGINBSEFOINTRADAY = value; }
        }
        public decimal SetGetADDMARGINNMCEINTRADAY
        {
            get { return ADDMARGINNMCEINTRADAY; }
            set { ADDMARGINNMCEINTRADAY = value; }
        }
        public decimal SetGetADDMARGINNCDEXINTRADAY
        {
            get { return ADDMARGINNCDEXINTRADAY; }
            set { ADDMARGINNCDEXINTRADAY = value; }
        }
        public decimal SetGetADDMARGINMCXINTRADAY
        {
            get { return ADDMARGINMCXINTRADAY; }
            set { ADDMARGINMCXINTRADAY = value; }
        }
        public decimal SetGetADDMARGINDGCXINTRADAY
        {
            get { return ADDMARGINDGCXINTRADAY; }
            set { ADDMARGINDGCXINTRADAY = value; }
        }
        public decimal SetGetCOMLedger
        {
            get { return COMLedger; }
            set { COMLedger = value; }
        }
        public decimal SetGetSPANMARGINDGCX
        {
            get { return SPANMARGINDGCX; }
            set { SPANMARGINDGCX = value; }
        }
        public decimal SetGetSPANMARGINMCXSX
        {
            get { return SPANMARGINMCXSX; }
            set { SPANMARGINMCXSX = value; }
        }
        public decimal SetGetSPANMARGINNCDEX
        {
            get { return SPANMARGINNCDEX; }
            set { SPANMARGINNCDEX = value; }
        }
        public decimal SetGetSPANMARGINNSECD
        {
            get { return SPANMARGINNSECD; }
            set { SPANMARGINNSECD = value; }
        }
        public decimal SetGetSPANMARGINNSEFO
        {
            get { return SPANMARGINNSEFO; }
            set { SPANMARGINNSEFO = value; }
        }
        public decimal SetGetSPANMARGINMCX
        {
            get { return SPANMARGINMCX; }
            set { SPANMARGINMCX = value; }
        }
        public decimal SetGetSPANMARGINNMCE
        {
            get { return SPANMARGINNMCE; }
            set { SPANMARGINNMCE = value; }
        }
        public decimal SetGetADDMARGINDGCX
        {
            get { return ADDMARGINDGCX; }
            set { ADDMARGINDGCX = value; }
        }
        public decimal SetGetADDMARGINMCXSX
        {
            get { return ADDMARGINMCXSX; }
            set { ADDMARGINMCXSX = value; }
        }
        public decimal SetGetADDMARGINMCX
        {
            get { return ADDMARGINMCX; }
            set { ADDMARGINMCX = value; }
        }
        public decimal SetGetADDMARGINNCDEX
        {
            get { return ADDMARGINNCDEX; }
            set { ADDMARGINNCDEX = value; }
        }
        public decimal SetGetADDMARGINNMCE
        {
            get { return ADDMARGINNMCE; }
            set { ADDMARGINNMCE = value; }
        }
        public decimal SetGetADDMARGINNSECD
        {
            get { return ADDMARGINNSECD; }
            set { ADDMARGINNSECD = value; }
        }
        public decimal SetGetADDMARGINNSEFO
        {
            get { return ADDMARGINNSEFO; }
            set { ADDMARGINNSEFO = value; }
        }
        public decimal SetGetBANKCOMWITHDRAW
        {
            get { return BANKCOMWITHDRAW; }
            set { BANKCOMWITHDRAW = value; }
        }
        public decimal SetGetBANKCOMDEPOSIT
        {
            get { return BANKCOMDEPOSIT; }
            set { BANKCOMDEPOSIT = value; }
        }
        public decimal SetGetBANKFAOWITHDRAW
        {
            get { return BANKFAOWITHDRAW; }
            set { BANKFAOWITHDRAW = value; }
        }
        public decimal SetGetBANKFAODEPOSIT
        {
            get { return BANKFAODEPOSIT; }
            set { BANKFAODEPOSIT = value; }
        }
        public decimal SetGetBANKCASHWITHRAW
        {
            get { return BANKCASHWITHRAW; }
            set { BANKCASHWITHRAW = value; }
        }

        public decimal SetGetBANKCASHDEPOSIT
        {
            get { return BANKCASHDEPOSIT; }
            set { BANKCASHDEPOSIT = value; }
        }

        public int SetGetEXCLUDERMSUSERS
        {
            get { return EXCLUDERMSUSERS; }
            set { EXCLUDERMSUSERS = value; }
        }
        public int SetGetMASTERBLOCK
        {
            get { return MASTERBLOCK; }
            set { MASTERBLOCK = value; }
        }
        public int SetGetHighRisk
        {
            get { return HIGHRISK; }
            set { HIGHRISK = value; }
        }
        
        /// <summary>
        /// BOCLIENTTYPE, REGION and LOCATION are initialised to an empty string, so these getters
        /// return an empty string rather than null until they are set.
        /// </summary>
        public string SetGetBOCLIENTTYPE
        {
            get { return BOCLIENTTYPE; }
            set { BOCLIENTTYPE = value; }
        }

        public string SetGetREGION
        {
            get { return REGION; }
            set { REGION = value; }
        }
        public string SetGetLOCATION
        {
            get { return LOCATION; }
            set { LOCATION = value; }
        }

        public decimal SetGetCASHLEDGER
        {
            get { return CASHLEDGER; }
            set { CASHLEDGER = value; }
        }
        public decimal SetGetFAOLEDGER
        {
            get { return FAOLEDGER; }
            set { FAOLEDGER = value; }
        }
        public int SetGetCOMPANYID
        {
            get { return COMPANYID; }
            set { COMPANYID = value; }
        }
        /// <summary>
        /// RIC is initialised to an empty string, so reading it before any assignment gives an
        /// empty string, not null.
        /// </summary>
        public string SetGetRIC
        {
            get { return RIC; }
            set { RIC = value; }
        }
        /// <summary>
        /// The object-typed properties from here through SetGetMarketPhase store and return the
        /// assigned object unchanged, with no parsing.
        /// </summary>
        public object SetGetReqId
        {
            get { return ReqId; }
            set { ReqId = value; }
        }
        public object SetGetTfaToken
        {
            get { return TfaToken; }
            set { TfaToken = value; }
        }
        public object SetGetPendingModify
        {
            get { return PendingModify; }
            set { PendingModify = value; }
        }
        public object SetGetMarketPhase
        {
            get { return MarketPhase; }
            set { MarketPhase = value; }
        }
        /// <summary>
        /// The getter casts the stored int to requestType. The setter maps named text codes, for
        /// example "WITHDRAW" to 2 and "DELIVERY" to 6. Other text is parsed as a number, so "7"
        /// stores 7 and "abc" stores 0.
        /// </summary>
        public object SetGetRequestType
        {
            get { return (OMSMessagingAPI.Messages.FieldType.requestType)RequestType; }
            
            set
            {
                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "EXERCISE":
                            RequestType = 1;
                            break;
                        case "DELIVERY":
                            RequestType = 6;
                            break;
                        case "MARGIN_DISPOSITION":
                            RequestType = 4;
                            break;
                        case "PLEDGE":
                            RequestType = 5;
                            break;
                        case "POSITION_ADJUST":
                            RequestType = 3;
                            break;
                        case "WITHDRAW":
                            RequestType = 2;
                            break;
                        default:
                            int.TryParse(value.ToString(), out RequestType);
                            break;
                    }
                }
                else
                {
                    // A non-string value must be a boxed int or an int-based enum. A boxed long or
                    // double throws InvalidCastException, and null throws NullReferenceException
                    // on unboxing.
                    RequestType = (int)value;
                }
            }
        }
        /// <summary>
        /// Stores any object. It is unrelated to the int m_OrderType behind SetGetSendOrderType.
        /// </summary>
        public object SetGetOrderType
        {
            get { return OrderType; }
            set { OrderType = value; }
        }
        public object SetGetFromBookedPandL
        {
            get { return FromBookedPandL; }
            set { FromBookedPandL = value; }
        }
        public object SetGetToBookedPandL
        {
            get { return ToBookedPandL; }
            set { ToBookedPandL = value; }
        }
        public double SetGetPendingFrmSoldQty
        {
            get { return PendingFrmSoldQty; }
            set { PendingFrmSoldQty = value; }
        }
        public double SetGetPendingToSoldQty
        {
            get { return PendingToSoldQty; }
            set { PendingToSoldQty = value; }
        }
        public double SetGetPendingFrmBoughtQty
        {
            get { return PendingFrmBoughtQty; }
            set { PendingFrmBoughtQty = value; }
        }
        public double SetGetPendingToBoughtQty
        {
            get { return PendingToBoughtQty; }
            set { PendingToBoughtQty = value; }
        }
        /// <summary>
        /// Wraps the public FilterType field, so writes through the field and through this property
        /// are the same.
        /// </summary>
        public int SetGetFilterType
        {
            get { return FilterType; }
            set { FilterType = value; }
        }
        public string SetGetMessageType
        {
            get { return MessageType; }
            set { MessageType = value; }
        }
        public string SetGetLicence
        {
            get { return Licence; }
            set { Licence = value; }
        }
        /// <summary>
        /// The object-typed quantity and value properties from here through SetGetPendingBoughtQty
        /// all parse value.ToString() as a double. Null throws NullReferenceException, and text
        /// that does not parse stores 0.
        /// </summary>
        public object SetGetBoughtQty
        {
            get { return BoughtQty; }
            set { double.TryParse(value.ToString(), out BoughtQty); }
        }
        public object SetGetSoldQty
        {
            get { return SoldQty; }
            set { double.TryParse(value.ToString(), out SoldQty); }
        }
        public object SetGetBookedPandL
        {
            get { return BookedPandL; }
            set { double.TryParse(value.ToString(), out BookedPandL); }
        }
        /// <summary>
        /// The property names and field names differ here: SetGetReceived... writes the
        /// FrmReceived... fields, and SetGetConvertedBuy... writes the ToConverted... fields.
        /// </summary>
        public object SetGetReceivedBuyQty
        {
            get { return FrmReceivedBuyQty; }
            set { double.TryParse(value.ToString(), out FrmReceivedBuyQty); }
        }
        public object SetGetReceivedBuyVal
        {
            get { return FrmReceivedBuyVal; }
            set { double.TryParse(value.ToString(), out FrmReceivedBuyVal); }
        }
        public object SetGetReceivedSellQty
        {
            get { return FrmReceivedSellQty; }
            set { double.TryParse(value.ToString(), out FrmReceivedSellQty); }
        }
        public object SetGetReceivedSellVal
        {
            get { return FrmReceivedSellVal; }
            set { double.TryParse(value.ToString(), out FrmReceivedSellVal); }
        }
        public object SetGetBuyVal
        {
            get { return BuyVal; }
            set { double.TryParse(value.ToString(), out BuyVal); }
        }
        public object SetGetSellVal
        {
            get { return SellVal; }
            set { double.TryParse(value.ToString(), out SellVal); }
        }
        public object SetGetConvertedBuyQty
        {
            get { return ToConvertedBuyQty; }
            set { double.TryParse(value.ToString(), out ToConvertedBuyQty); }
        }
        public object SetGetConvertedBuyVal
        {
            get { return ToConvertedBuyVal; }
            set { double.TryParse(value.ToString(), out ToConvertedBuyVal); }
        }
        public object SetGetConvertedSellQty
        {
            get { return ConvertedSellQty; }
            set { double.TryParse(value.ToString(), out ConvertedSellQty); }
        }
        public object SetGetConvertedSellVal
        {
            get { return ConvertedSellVal; }
            set { double.TryParse(value.ToString(), out ConvertedSellVal); }
        }
        public object SetGetPendingSoldQty
        {
            get { return PendingSoldQty; }
            set { double.TryParse(value.ToString(), out PendingSoldQty); }
        }
        public object SetGetPendingBoughtQty
        {
            get { return PendingBoughtQty; }
            set { double.TryParse(value.ToString(), out PendingBoughtQty); }
        }
        /// <summary>
        /// A plain string backed by Sequenceid. Nothing in this class parses or checks it.
        /// </summary>
        public string SetGetSequenceid
        {
            get { return Sequenceid; }
            set { Sequenceid = value; }
        }
        public string SetGetTransactionPassword
        {
            get { return m_TransactionPassword; }
            set { m_TransactionPassword = value; }
        }
        public int SetGetPriorityCode
        {
            get { return m_priorityCode; }
            set { m_priorityCode = value; }
        }
        public long SetGetOrderElaspedTime
        {
            get { return m_OrderElaspedTime; }
            set { m_OrderElaspedTime = value; }
        }
        public long SetGetSerialNo
        {
            get { return m_SerialNo; }
            set { m_SerialNo = value; }
        }
        public string SetGetUserRemarks
        {
            get { return m_UserRemarks; }
            set { m_UserRemarks = value; }
        }        
        /// <summary>
        /// These ratio and lot values are parsed as doubles. A value that fails to parse becomes 0,
        /// so a denominator set from bad text reads back as 0.
        /// </summary>
        public object SetGetLotSize
        {
            get { return m_LotSize; }
            set { double.TryParse(value.ToString(), out m_LotSize); }
        }
        public object SetGetPriceNumerator
        {
            get { return m_PriceNumerator; }
            set { double.TryParse(value.ToString(), out m_PriceNumerator); }
        }
        public object SetGetPriceDenominator
        {
            get { return m_PriceDenominator; }
            set { double.TryParse(value.ToString(), out m_PriceDenominator); }
        }
        public object SetGetGeneralNumerator
        {
            get { return m_GeneralNumerator; }
            set { double.TryParse(value.ToString(), out m_GeneralNumerator); }
        }
        public object SetGetGeneralDenominator
        {
            get { return m_GeneralDenominator; }
            set { double.TryParse(value.ToString(), out m_GeneralDenominator); }
        }

        public string SetGetTradeNumber
        {
            get { return m_TradeNumber; }
            set { m_TradeNumber = value; }
        }
        public string SetGetFolioNumber
        {
            get { return m_FolioNumber; }
            set { m_FolioNumber = value; }
        }
        public string SetGetClient2Name
        {
            get { return m_Client2Name; }
            set { m_Client2Name = value; }
        }
        public string SetGetClient3Name
        {
            get { return m_Client3Name; }
            set { m_Client3Name = value; }
        }
        public string SetGetClient2Pan
        {
            get { return m_Client2Pan; }
            set { m_Client2Pan = value; }
        }
        public string SetGetClient3Pan
        {
            get { return m_Client3Pan; }
            set { m_Client3Pan = value; }
        }
        public string SetGetClient2Kyc
        {
            get { return m_Client2Kyc; }
            set { m_Client2Kyc = value; }
        }
        public string SetGetClient3Kyc
        {
            get { return m_Client3Kyc; }
            set { m_Client3Kyc = value; }
        }
        public string SetGetMOH
        {
            get { return m_MOH; }
            set { m_MOH = value; }
        }
        public string SetGetOrderingUserCode3
        {
            get { return m_OrderingUserCode3; }
            set { m_OrderingUserCode3 = value; }
        }
        public string SetGetOrderingUserCode2
        {
            get { return m_OrderingUserCode2; }
            set { m_OrderingUserCode2 = value; }
        }
        public string SetGetDpId
        {
            get { return m_DpId; }
            set { m_DpId = value; }
        }
        public string SetGetDPClientCode
        {
            get { return m_DpClientCode; }
            set { m_DpClientCode = value; }
        }
        /// <summary>
        /// Translates the settlement codes on the way in, so the getter never returns "PHYSICAL" or
        /// "DEMAT": it returns "N" or "Y" instead. Other text is stored as is, and null throws on
        /// ToString.
        /// </summary>
        public string SetGetDepositorySettlement
        {
            get { return m_DepositorySettlement; }
            set 
            {                
                switch (value.ToString())
                {
                    case "PHYSICAL":
                        m_DepositorySettlement = "N";
                        break;
                    case "DEMAT":
                        m_DepositorySettlement = "Y";
                        break;
                    default:
                        m_DepositorySettlement = value.ToString();
                        break;
                }
            }
        }
        /// <summary>
        /// The getter casts to PurchaseTypeValue. FRESH, ADDITIONAL and SIP store 1, 2 and 3. Other
        /// text is parsed as a number, and a non-string must be a boxed int.
        /// </summary>
        public object SetGetPurchaseType
        {
            get { return (OMSMessagingAPI.Messages.FieldType.PurchaseTypeValue)m_PurchaseType; }
            set 
            {
                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "FRESH":
                            m_PurchaseType = 1;
                            break;

                        case "ADDITIONAL":
                            m_PurchaseType = 2;
                            break;
                        case "SIP":
                            m_PurchaseType = 3;
                            break;

                        default:
                            int.TryParse(value.ToString(), out m_PurchaseType);
                            break;
                    }

                }
                else
                    m_PurchaseType = (int)value;
            }
        }
        /// <summary>
        /// SPAN stores 1, ADDMARGIN 2, SPAN_AND_ADDMARGIN 3 and SPAN_AND_ADD_MARGIN_CALCULATOR 4.
        /// Numeric text is stored as its number, and anything else stores 0.
        /// </summary>
        public object SetGetRequsetType
        {
            get { return (OMSMessagingAPI.Messages.FieldType.FOMarginReqTypeValue)m_RequsetType; }
            set
            {
                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "SPAN":
                            m_RequsetType = 1;
                            break;
                        case "ADDMARGIN":
                            m_RequsetType = 2;
                            break;
                        case "SPAN_AND_ADDMARGIN":
                            m_RequsetType = 3;
                            break;
                        case "SPAN_AND_ADD_MARGIN_CALCULATOR":
                            m_RequsetType = 4;
                            break;
                        default:
                            int.TryParse(value.ToString(), out m_RequsetType);
                            break;
                    }
                }
                else
                {
                    m_RequsetType = (int)value;
                }
            }
        }
        public int SetGetFlag
        {
            get { return m_flag; }
            set { m_flag = value; }
        }        
        /// <summary>
        /// The codes match exactly, including the space in "SEMI ANUALLY". For example,
        /// "SEMI-ANUALLY" is not one of the cases, fails int.TryParse and stores 0. The getter
        /// casts to FrequncyValue.
        /// </summary>
        public object SetGetFrequency
        {
            get { return (OMSMessagingAPI.Messages.FieldType.FrequncyValue)m_Frequency; }
            set {
                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "WEEKLY":
                            m_Frequency = 1;
                            break;
                        case "MONTHLY":                            
                            m_Frequency = 2;
                            break;
                        case "QUARTERLY":
                            m_Frequency = 3;
                            break;
                        case "SEMI ANUALLY":
                            m_Frequency = 4;
                            break;
                        case "ANUALLY":
                            m_Frequency = 5;
                            break;
                        default:
                            int.TryParse(value.ToString(), out m_Frequency);
                            break;
                    }
                }
                else
                {
                    m_Frequency = (int)value;
                } 
            }
        }
        /// <summary>
        /// Plain int properties. DaysorDates and Periodicity are stored as given, with no mapping.
        /// </summary>
        public int SetGetDaysorDates
        {
            get { return m_DaysorDates; }
            set { m_DaysorDates = value; }
        }
        public int SetGetPeriodicity
        {
            get { return m_Periodicity; }
            set { m_Periodicity = value; }
        }
        /// <summary>
        /// Writes the shared m_Month. The three quarterly month groups store 1 to 3, and any later
        /// semi-annual or annual assignment overwrites the value.
        /// </summary>
        public object SetGetQuarterlyMonthCombination
        {
            get { return (QuarterlyValue)m_Month; }
            set
            {
                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "JAN-APR-JUL-OCT":
                            m_Month = 1;
                            break;
                        case "FEB-MAY-AUG-NOV":
                            m_Month = 2;
                            break;
                        case "MAR-JUN-SEP-DEC":
                            m_Month = 3;
                            break;
                        default:
                            int.TryParse(value.ToString(), out m_Month);
                            break;
                    }
                }
                else
                {
                    m_Month = (int)value;
                } 
            }
        }
        /// <summary>
        /// Writes the same m_Month as the quarterly and annual properties. The six month pairs
        /// store 1 to 6, and the getter casts to SemiAnuallyValue.
        /// </summary>
        public object SetGetSemiMonthCombination
        {
            get { return (SemiAnuallyValue)m_Month; }
            set
            {
                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "JAN-JUL":
                            m_Month = 1;
                            break;
                        case "FEB-AUG":
                            m_Month = 2;
                            break;
                        case "MAR-SEP":
                            m_Month = 3;
                            break;
                        case "APR-OCT":
                            m_Month = 4;
                            break;
                        case "MAY-NOV":
                            m_Month = 5;
                            break;
                        case "JUN-DEC":
                            m_Month = 6;
                            break;
                        default:
                            int.TryParse(value.ToString(), out m_Month);
                            break;
                    }
                }
                else
                {
                    m_Month = (int)value;
                } 
            }
        }
        /// <summary>
        /// Month abbreviations JAN to DEC store 1 to 12 in the shared m_Month. Lower-case text such
        /// as "jan" matches no case, fails int.TryParse and stores 0.
        /// </summary>
        public object SetGetAnuallyMonthCombination
        {
            get { return (AnuallyValue)m_Month; }
            set
            {
                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "JAN":
                            m_Month = 1;
                            break;
                        case "FEB":
                            m_Month = 2;
                            break;
                        case "MAR":
                            m_Month = 3;
                            break;
                        case "APR":
                            m_Month = 4;
                            break;
                        case "MAY":
                            m_Month = 5;
                            break;
                        case "JUN":
                            m_Month = 6;
                            break;
                        case "JUL":
                            m_Month = 7;
                            break;
                        case "AUG":
                            m_Month = 8;
                            break;
                        case "SEP":
                            m_Month = 9;
                            break;
                        case "OCT":
                            m_Month = 10;
                            break;
                        case "NOV":
                            m_Month = 11;
                            break;
                        case "DEC":
                            m_Month = 12;
                            break;
                        default:
                            int.TryParse(value.ToString(), out m_Month);
                            break;
                    }
                }
                else
                {
                    m_Month = (int)value;
                } 
            }
        }
        public string SetGetDprCeil
        {
            get { return m_DprCeil; }
            set { m_DprCeil = value; }
        }
        public string SetGetDprFloor
        {
            get { return m_DprFloor; }
            set { m_DprFloor = value; }
        }
        /// <summary>
        /// The getter returns m_ProtectionPercentage boxed as a double, unrounded. The setter
        /// parses value.ToString().
        /// </summary>
        public object SetGetProtectionPerc
        {
            get { return m_ProtectionPercentage; }
            set { double.TryParse(value.ToString(), out m_ProtectionPercentage); }
        }
        public string SetGetLot
        {
            get { return m_Lot; }
            set { m_Lot = value; }
        }
        public string SetGetPhoneNo
        {
            get { return m_PhoneNo; }
            set { m_PhoneNo = value; }
        }
        /// <summary>
        /// Parses with long.TryParse, so decimal text such as "10.5" fails and stores 0, while "10"
        /// stores 10.
        /// </summary>
        public object SetGetUnits
        {
            get { return m_Units; }
            set { long.TryParse(value.ToString(), out m_Units); }
        }
        public string SetGetBatchOrdID 
        {
            get { return m_BatchOrdID; }
            set { m_BatchOrdID = value; }
        }
        public string SetGetWorkingDealer
        {
            get { return m_WorkingDealer; }
            set { m_WorkingDealer = value; }
        }

        /// <summary>
        /// The getter rounds with MidpointRounding.AwayFromZero at the exchange precision, the same
        /// way SetGetPrice does. The stored value keeps every digit that was parsed.
        /// </summary>
        public object SetGetOrdReqPrice
        {
            get { return Math.Round(m_OrdReqPrice, GetExchangePrecision(), MidpointRounding.AwayFromZero); }
            set { double.TryParse(value.ToString(), out m_OrdReqPrice); }
        }
        /// <summary>
        /// Unlike the request price, this quantity is returned without rounding.
        /// </summary>
        public object SetGetOrdReqQty
        {
            get { return m_OrdReqQty; }
            set { double.TryParse(value.ToString(), out m_OrdReqQty); }
        }      
        public string SetGetFixAccountID
        {
            get { return m_FixAccountID; }
            set { m_FixAccountID = value; }
        }
        public string SetGetFixType
        {
            get { return m_FixType; }
            set { m_FixType = value; }
        }
       
        public string SetGetInternalTransID
        {
            get { return m_InternalTransID; }
            set { m_InternalTransID = value; }
        }
        public string SetGetExternalTransID
        {
            get { return m_ExternalTransID; }
            set { m_ExternalTransID = value; }
        }
       
        /// <summary>
        /// The text "DEFAULT" is stored as an empty string. Any other value, including null, is
        /// stored unchanged. Here null reaches the value.ToString() call before the switch.
        /// </summary>
        public string SetGetCustodianID
        {
            get { return m_CustodianID; }
            set { 
            string iCustodianID = value.ToString();
            switch (iCustodianID)
            {
                case "DEFAULT":
                    m_CustodianID = "";
                    break;
                default:
                    m_CustodianID = value;
                    break;
            }
            }
        }
        
        /// <summary>
        /// Reads and writes m_strClientName, the same field as SetGetstrClientName.
        /// </summary>
        public string SetGetUserName
        {
            get { return m_strClientName; }
            set { m_strClientName = value; }
        }
        public string SetGetInstType
        {
            get { return m_InstType; }
            set { m_InstType = value; }
        }

        /// <summary>
        /// Sub-product codes. INTRADAY and MARGIN both store 2, and EBO and ETO both store 20.
        /// Codes known only to SetGetProduct_type, such as FAO or SPREAD, are not cases here, so
        /// "FAO" fails int.TryParse and stores 0.
        /// </summary>
        public object SetGetSubProduct_type
        {
            get { return (OMSMessagingAPI.Messages.FieldType.ProductTypeValue)m_Sub_Product_type; }
            set {
                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "INTRADAY":
                            m_Sub_Product_type = 2;
                            break;
                        case "CASH":
                            m_Sub_Product_type = 1;
                            break;
                        case "BTST":
                            m_Sub_Product_type = 5;
                            break;
                        case "MARGIN":
                            m_Sub_Product_type = 2;
                            break;
                        case "FAOINTRADAY":
                            m_Sub_Product_type = 8;
                            break;
                        case "MTF":
                            m_Sub_Product_type = 6;
                            break;
                        case "SMARTPLUS":
                            m_Sub_Product_type = 15;
                            break;
                        case "OCO":
                            m_Sub_Product_type = 17;
                            break;

                        case "TSL":
                            m_Sub_Product_type = 18;
                            break;                       
                        case "GTD":
                            m_Sub_Product_type = 19;
                            break;
                        case "EBO":
                            case "ETO":
                            m_Sub_Product_type = 20;
                            break;
                        default:
                            int.TryParse(value.ToString(), out m_Sub_Product_type);
                            break;
                    }
                }
                else
                {
                    m_Sub_Product_type = (int)value;
                } 
            }
        }
        public string SetGetSeries
        {
            get { return m_Series; }
            set { m_Series = value; }
        }
        public string SetGetExchange
        {
            get { return m_Exchange; }
            set { m_Exchange = value; }
        }
        public string SetGetCallPut
        {
            get { return m_CallPut; }
            set { m_CallPut = value; }
        }
       
        /// <summary>
        /// A plain string, with no check against the trigger rate.
        /// </summary>
        public string SetGetTrigerCondition
        {
            get { return m_TrigrCondtn; }
            set { m_TrigrCondtn = value; }
        }
        /// <summary>
        /// Parsed as a double and returned unrounded, unlike SetGetTriggerPrice.
        /// </summary>
        public object SetGetTrigerRate
        {
            get { return m_TriggrRate; }
            set { double.TryParse(value.ToString(), out m_TriggrRate); }
        }
        /// <summary>
        /// Accepts "True" and "False", the text that bool.ToString() produces, and stores 1 or 0. A
        /// bool passed without converting it to text is not a string, so the int unboxing throws
        /// InvalidCastException.
        /// </summary>
        public object SetGetbIOC
        {
            get { return (OMSMessagingAPI.Messages.FieldType.IocValues)m_bIOC; }
            set {
                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "True":
                            m_bIOC = 1;
                            break;
                        case "False":
                            m_bIOC = 0;
                            break;
                        default:
                            int.TryParse(value.ToString(), out m_bIOC);
                            break;
                    }

                }
                else
                {
                    m_bIOC = (int)value;
                }
            }
        }
        /// <summary>
        /// Same True/False-to-1/0 mapping as SetGetbIOC. The getter casts to AnywhereOrderValue.
        /// </summary>
        public object SetGetAnywhereTrade
        {
            get { return (OMSMessagingAPI.Messages.FieldType.AnywhereOrderValue)m_AnyWhere;  }
            set {
                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "True":
                            m_AnyWhere = 1;
                            break;
                        case "False":
                            m_AnyWhere = 0;
                            break;
                        default:
                            int.TryParse(value.ToString(), out m_AnyWhere);
                            break;
                    }

                }
                else
                {
                    m_AnyWhere = (int)value;
                }
            }
        }
        /// <summary>
        /// NORMAL through OFFLINE store 0 to 4 and CEP stores 7. The values 5 and 6 can only be set
        /// as numeric text or as a boxed int.
        /// </summary>
        public object SetGetorder_source
        {
            get { return (OMSMessagingAPI.Messages.FieldType.OrderSourceValue)order_source; }
            set {
                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "NORMAL":
                            order_source = 0;
                            break;
                        case "BATCH":
                            order_source = 1;
                            break;
                        case "FILE":
                            order_source = 2;
                            break;
                        case "BASKET":
                            order_source = 3;
                            break;
                        case "OFFLINE":
                            order_source = 4;
                            break;                        
                        case "CEP":
                            order_source = 7;
                            break;                       
                        default:
                            int.TryParse(value.ToString(), out order_source);
                            break;
                    }
                }
                else
                {
                    order_source = (int)value;
                } 
            }
        }
        /// <summary>
        /// Status codes are not in the order of the cases. For example, OPEN stores 12 while
        /// PEXECAN stores 6, and SAVED to TRIGGERED_AND_REJECTED run from 15 to 25. The numbers 13
        /// and 14 are reachable only as numeric text or a boxed int.
        /// </summary>
        public object SetGetstrOrdStatus
        {
            get { return (OMSMessagingAPI.Messages.FieldType.OrderStatusValues)m_strOrdStatus; }
            set {
                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "PEND":
                            m_strOrdStatus = 1;
                            break;
                        case "SE":
                            m_strOrdStatus = 2;
                            break;
                        case "CONF":
                            m_strOrdStatus = 3;
                            break;
                        case "EXE":
                            m_strOrdStatus = 4;
                            break;
                        case "PEXE":
                            m_strOrdStatus = 5;
                            break;
                        case "OPEN":
                            m_strOrdStatus = 12;
                            break;
                        case "PEXECAN":
                            m_strOrdStatus = 6;
                            break;
                        case "CAN":
                            m_strOrdStatus =7;
                            break;
                        case "REJ":
                            m_strOrdStatus = 8;
                            break;
                        case "CLBV":
                            m_strOrdStatus = 9;
                            break;
                        case "PECLBV":
                            m_strOrdStatus = 10;
                            break;
                        case "SOTR":
                            m_strOrdStatus = 11;
                            break;                        
                        case "SAVED":
                            m_strOrdStatus = 15;
                            break;                        
                        case "QUEUED":
                            m_strOrdStatus = 16;
                            break;                        
                        case "SEND":
                            m_strOrdStatus = 17;
                            break;                        
                        case "OMS_REJECT":
                            m_strOrdStatus = 18;
                            break;
                        case "ORDER_REPLY_TIME_OUT":
                            m_strOrdStatus = 19;
                            break;                        
                        case "DELETED":
                            m_strOrdStatus = 20;
                            break;                        
                        case "TRIGGERED":
                            m_strOrdStatus = 21;
                            break;                        
                        case "CLBOMS":
                            m_strOrdStatus = 22;
                            break;
                        case "INPROC":
                            m_strOrdStatus = 23;
                            break;                        
                        case "SQUAREOFF":
                            m_strOrdStatus = 24;
                            break;
                        case "TRIGGERED_AND_REJECTED":
                            m_strOrdStatus = 25;
                            break;                        
                        default:
                            int.TryParse(value.ToString(), out m_strOrdStatus);
                            break;
                    }
                }
                else
                {
                    m_strOrdStatus = (int)value;
                } 
            }

        }
        /// <summary>
        /// CM stores 1 and FO stores 2. Any other text is parsed as a number, so unknown codes
        /// store 0.
        /// </summary>
        public object SetGetSegment
        {
            get { return (OMSMessagingAPI.Messages.FieldType.SegmentValue)m_Segment; }
            set {
                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "CM":
                            m_Segment = 1;
                            break;
                        case "FO":
                            m_Segment = 2;
                            break;                        
                        default:
                            int.TryParse(value.ToString(), out m_Segment);
                            break;
                    }
                }
                else
                {
                    m_Segment = (int)value;
                } 
            }
        }
        /// <summary>
        /// Several inputs share a number: MKT gives 1, "4", "6" and MIT give 6, and STLM gives 4.
        /// LMT and STL depend on the current price, so assign SetGetPrice first, or the price that
        /// was there before is used.
        /// </summary>
        public object SetGetPrice_cond
        {
            get { return (OMSMessagingAPI.Messages.FieldType.PriceConditionValue)m_Price_cond; }
            set
            {

                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "MKT":
                            m_Price_cond = 1;
                            break;
                        case "LMTMF":
                            m_Price_cond = 2;
                            break;
                        case "LMT":
                            // The rounded price is compared with zero. For example, with a stored
                            // price of 0.004 and precision 2, it rounds to 0, so LMT stores 1, the
                            // same as MKT. A price of 100 stores 2.
                            if ((double)this.SetGetPrice == 0)
                            {
                                m_Price_cond = 1;
                            }
                            else
                            {
                                m_Price_cond = 2;
                            }
                            break;
                        case "STL":
                            // For stop-loss, a zero rounded price stores 4, the same as STLM, and
                            // a non-zero price stores 3.
                            if ((double)this.SetGetPrice == 0)
                            {
                                m_Price_cond = 4;
                            }
                            else
                            {
                                m_Price_cond = 3;
                            }
                            break;
                        case "4":
                            m_Price_cond = 6;
                            break;
                        case "MIT":
                            m_Price_cond = 6;
                            break;
                        case "BLO":
                            m_Price_cond = 5;
                            break;
                        case "STLM":
                            m_Price_cond = 4;
                            break;
                        case "6":
                            m_Price_cond = 6;
                            break;
                        default:
                            int.TryParse(value.ToString(), out m_Price_cond);
                            break;
                    }
                }
                else
                {
                    m_Price_cond = (int)value;
                }
            }
        }
        /// <summary>
        /// Writes m_ExternalOrderReply_type. The getter casts that field to OrderTypeValue. Named
        /// reply codes map to 1 to 17, and SMART_PLUS_CANCEL_BY_OMS maps to 55.
        /// </summary>
        public object SetGetstrOrderReplytype
        {
            get { return (OMSMessagingAPI.Messages.FieldType.OrderTypeValue)m_ExternalOrderReply_type; }
            set {
                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "NEW_ORDER":
                            m_ExternalOrderReply_type = 1;
                            break;
                        case "MODIFY_ORDER":
                            m_ExternalOrderReply_type = 2;
                            break;
                        case "CANCEL_ORDER":
                            m_ExternalOrderReply_type = 3;
                            break;
                        case "MODIFIED":
                            m_ExternalOrderReply_type = 4;
                            break;
                        case "CANCELLED":
                            m_ExternalOrderReply_type = 5;
                            break;
                        case "NEW_ORDER_SE":
                            m_ExternalOrderReply_type = 6;
                            break;
                        case "MODIFY_ORDER_SE":
                            m_ExternalOrderReply_type = 7;
                            break;
                        case "CANCEL_ORDER_SE":
                            m_ExternalOrderReply_type = 8;
                            break;                       
                        case "NEW_ORDER_CONFIRM":
                            m_ExternalOrderReply_type = 9;
                            break;
                        case "MODIFY_ORDER_CONFIRM":
                            m_ExternalOrderReply_type = 10;
                            break;
                        case "CANCEL_ORDER_CONFIRM":
                            m_ExternalOrderReply_type = 11;
                            break;
                        case "CANCELLED_BY_VENUE":
                            m_ExternalOrderReply_type = 12;
                            break;
                        case "ORDER_EXECUTION":
                            m_ExternalOrderReply_type = 13;
                            break;
                        case "ORPHAN_EXECUTION":
                            m_ExternalOrderReply_type = 14;
                            break;                        
                        case "NEW_ORDER_REJECT":
                            m_ExternalOrderReply_type = 15;
                            break;
                        case "MODIFY_ORDER_REJECT":
                            m_ExternalOrderReply_type = 16;
                            break;
                        case "CANCEL_ORDER_REJECT":
                            m_ExternalOrderReply_type = 17;
                            break;
                        case "SMART_PLUS_CANCEL_BY_OMS":
                            m_ExternalOrderReply_type = 55;
                            break;                       
                        default:
                            int.TryParse(value.ToString(), out m_ExternalOrderReply_type);
                            break;
                    }
                }
                else
                {
                    m_ExternalOrderReply_type = (int)value;
                } 
            }
        }
        /// <summary>
        /// Several codes share one number. INTRADAY and MARGIN both store 2, and SPLUS and
        /// SMARTPLUS both store 15. Reading back through the enum getter therefore cannot tell
        /// which code was given.
        /// </summary>
        public object SetGetProduct_type
        {
            get { return (OMSMessagingAPI.Messages.FieldType.ProductTypeValue)m_Product_type; }
            set {
                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "INTRADAY":
                            m_Product_type = 2;
                            break;
                        case "CASH":
                            m_Product_type = 1;
                            break;
                        case "BTST":
                            m_Product_type = 5;
                            break;
                        case "MARGIN":
                            m_Product_type = 2;
                            break;
                        case "MTF":
                            m_Product_type = 6;
                            break;
                        case "FAO":
                            m_Product_type = 7;
                            break;
                        case "FAOINTRADAY":
                            m_Product_type = 8;
                            break;
                        case "COMMODITY":
                            m_Product_type = 9;
                            break;
                        case "COMMINTRADAY":
                            m_Product_type = 10;
                            break;                        
                        case "SPLUS":
                            m_Product_type = 15;
                            break;
                        case "SMARTPLUS":
                            m_Product_type = 15;
                            break;
                        case "OCO":
                            m_Product_type = 17;
                            break;
                        case "TSL":
                            m_Product_type = 18;
                            break;                      
                        case "GTD":
                            m_Product_type = 19;
                            break;
                       case "EBO":
                            m_Product_type = 20;
                            break;
                       case "COVER":
                            m_Product_type = 22;
                            break;
                        case "SPREAD":
                            m_Product_type = 1001;
                            break;
                       default:
                            int.TryParse(value.ToString(), out m_Product_type);
                            break;
                    }
                }
                else
                {
                    m_Product_type = (int)value;
                } 
            }
        }
        /// <summary>
        /// CONTINUOUS stores 1 and PREOPEN stores 2, which is not the order of the cases. POSTCLOSE
        /// stores 3 and AFTERHOURS stores 4.
        /// </summary>
        public object SetGetTradingSession
        {
            get { return (OMSMessagingAPI.Messages.FieldType.TradingSessionIDValue)m_TradingSession; }
            set {
                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "PREOPEN":
                            m_TradingSession = 2;
                            break;
                        case "CONTINUOUS":
                            m_TradingSession = 1;
                            break;
                        case "POSTCLOSE":
                            m_TradingSession = 3;
                            break;
                        case "AFTERHOURS":
                            m_TradingSession = 4;
                            break;                        
                        default:
                            int.TryParse(value.ToString(), out m_TradingSession);
                            break;
                    }
                }
                else
                {
                    m_TradingSession = (int)value;
                } 
            }
        }
        /// <summary>
        /// The numbers for BUY, SELL and CROSS come from the BuySellValues enum, so they follow
        /// that enum's definitions. Other text is parsed as a number.
        /// </summary>
        public object SetGetBuy_sell
        {
            get { return (OMSMessagingAPI.Messages.FieldType.BuySellValues)m_Buy_sell; }
            set {
                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "BUY":
                            m_Buy_sell = (int)OMSMessagingAPI.Messages.FieldType.BuySellValues.BUY;
                            break;
                        case "SELL":
                            m_Buy_sell = (int)OMSMessagingAPI.Messages.FieldType.BuySellValues.SELL;
                            break;
                        case "CROSS":
                            m_Buy_sell = (int)OMSMessagingAPI.Messages.FieldType.BuySellValues.CROSS;
                            break;                        
                        default:
                            int.TryParse(value.ToString(), out m_Buy_sell);
                            break;
                    }
                }
                else
                {
                    m_Buy_sell = (int)value;
                } 
            }
        }
        /// <summary>
        /// There is no text mapping here. The value must be a boxed int or an int-based enum, and a
        /// string throws InvalidCastException.
        /// </summary>
        public object SetGetOrder_type
        {
            get { return (OMSMessagingAPI.Messages.FieldType.OrderTypeValue)m_Order_type; }
            set { m_Order_type = (int)value; }
        }
        public object SetGetOrderReply_type
        {
            get { return (OMSMessagingAPI.Messages.FieldType.OrderTypeValue)m_OrderReply_type; }
            set { m_OrderReply_type = (int)value; }
        }
        /// <summary>
        /// Unboxes as int with no text handling. The getter casts to OtReplyTypeValue.
        /// </summary>
        public object SetGetOTOrdReceiverRpl_type
        {
            get { return (OMSMessagingAPI.Messages.FieldType.OtReplyTypeValue)m_OTOrdReceiverRpl_type; }
            set { m_OTOrdReceiverRpl_type = (int)value; }
        }
        /// <summary>
        /// The setter unboxes an int into the long field, and the getter casts the long to
        /// OneTouchValue.
        /// </summary>
        public object SetGetOrderTerminals
        {
            get { return (OMSMessagingAPI.Messages.FieldType.OneTouchValue)m_OrderTerminals; }
            set { m_OrderTerminals = (int)value; }
        }       
        /// <summary>
        /// Parses value.ToString() as a date. Text that does not parse leaves DateTime.MinValue,
        /// and null throws.
        /// </summary>
        public object SetGetGoodTillDate
        {
            get { return m_GTDate; }
            set { DateTime.TryParse(value.ToString(), out m_GTDate); }
        }
        public string SetGetStyle
        {
            get { return m_Style; }
            set { m_Style = value; }
        }
        /// <summary>
        /// Plain int leg numbers. SetGetNoLegs uses a separate field, so it is not tied to these
        /// values.
        /// </summary>
        public int SetGetLegNo
        {
            get { return m_LegNo; }
            set { m_LegNo = value; }
        }
        public int SetGetTotalLegNo
        {
            get { return m_TotalLegNo; }
            set { m_TotalLegNo = value; }
        }
        /// <summary>
        /// PRICE_BY_VALUE stores 1 and PRICE_BY_PERCENT stores 2. The getter casts to
        /// PriceTypeValue.
        /// </summary>
        public object SetGetPriceType
        {
            get { return (OMSMessagingAPI.Messages.FieldType.PriceTypeValue)m_PriceType; }
            set {
                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "PRICE_BY_VALUE":
                            m_PriceType= 1;
                            break;
                        case "PRICE_BY_PERCENT":
                            m_PriceType = 2;
                            break;                        
                        default:
                            int.TryParse(value.ToString(), out m_PriceType);
                            break;
                    }
                }
                else
                {
                    m_PriceType = (int)value;
                } 
            }
        }
        public string SetGetLookup_symbol
        {
            get { return m_Lookup_symbol; }
            set { m_Lookup_symbol = value; }
        }
        public string SetGetScripCode
        {
            get { return m_strScripCode; }
            set { m_strScripCode = value; }
        }
        public string SetGetLMuniqueID
        {
            get { return m_LMuniqueID; }
            set { m_LMuniqueID = value; }
        }
        public string SetGetSubLMuniqueID
        {
            get { return m_SubLMuniqueID; }
            set { m_SubLMuniqueID = value; }
        }
        public string SetGetLogin_id
        {
            get { return m_Login_id; }
            set { m_Login_id = value; }
        }
        public string SetGetOrdering_client_id
        {
            get { return m_Ordering_client_id; }
            set { m_Ordering_client_id = value; }
        }
        public string SetGetOrdering_User_id
        {
            get { return m_Ordering_User_id; }
            set { m_Ordering_User_id = value; }
        }
        public string SetGetClient_type
        {
            get { return m_Client_type; }
            set { m_Client_type = value; }
        }
        /// <summary>
        /// Calls Trim on the value, so null throws NullReferenceException, and " ABC " is stored as
        /// "ABC".
        /// </summary>
        public string SetGetParticipant_id
        {
            get { return m_Participant_id; }
            set { m_Participant_id = value.Trim(); }
        }
        /// <summary>
        /// The getter casts to MarketPhaseValue. IOC stores 1, the same as DAY, so the two cannot
        /// be told apart on read. The other codes store 2 to 10.
        /// </summary>
        public object SetGetTime_cond
        {
            get { return (OMSMessagingAPI.Messages.FieldType.MarketPhaseValue)m_Time_cond; }
            set {
                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "DAY":
                            m_Time_cond = 1;
                            break;
                        case "EOD":
                            m_Time_cond = 2;
                            break;
                        case "OPEN":
                            m_Time_cond = 3;
                            break;
                        case "GTC":
                            m_Time_cond = 4;
                            break;
                        case "FOK":
                            m_Time_cond = 5;
                            break;
                        case "GTD":
                            m_Time_cond = 6;
                            break;
                        case "GTW":
                            m_Time_cond = 7;
                            break;
                        case "GTM":
                            m_Time_cond = 8;
                            break;
                        case "FAK":
                            m_Time_cond = 9;
                            break;
                        case "IOC":
                            m_Time_cond = 1;
                            break;
                        case "EOS":
                            m_Time_cond = 10;
                            break;                        
                        default:
                            int.TryParse(value.ToString(), out m_Time_cond);
                            break;
                    }
                }
                else
                {
                    m_Time_cond = (int)value;
                }
            }
        }
        public string SetGetRemarks
        {
            get { return m_Remarks; }
            set { m_Remarks = value; }
        }        
        /// <summary>
        /// Shares m_strClientName with SetGetUserName.
        /// </summary>
        public string SetGetstrClientName
        {
            get { return m_strClientName; }
            set { m_strClientName = value; }
        }
        public string SetGetstrInstrId
        {
            get { return m_strInstrId; }
            set { m_strInstrId = value; }
        }
        /// <summary>
        /// Parsed as a double and returned without the exchange rounding applied to the order
        /// prices.
        /// </summary>
        public object SetGetStrikePrice
        {
            get { return m_StrikePrice; }
            set { double.TryParse(value.ToString(), out m_StrikePrice); }
        }       
        public string SetGetOrderID
        {
            get { return m_OrderID; }
            set { m_OrderID = value; }
        }
        /// <summary>
        /// The execution figures from here through SetGetPendingQty parse value.ToString() as
        /// doubles and return them unrounded.
        /// </summary>
        public object SetGetExecAvgRate
        {
            get { return m_ExecAvgRate; }
            set { double.TryParse(value.ToString(), out m_ExecAvgRate); }
        }
        public object SetGetExecQty
        {
            get { return m_ExecQty; }
            set { double.TryParse(value.ToString(), out m_ExecQty); }
        }
        public object SetGetLastExecQty
        {
            get { return m_LastExecQty; }
            set { double.TryParse(value.ToString(), out m_LastExecQty); }
        }
        public object SetGetLastExecRate
        {
            get { return m_LastExecRate; }
            set { double.TryParse(value.ToString(), out m_LastExecRate); }
        }
        public object SetGetReducedQty
        {
            get { return m_ReducedQty; }
            set { double.TryParse(value.ToString(), out m_ReducedQty); }
        }
        public object SetGetPendingQty
        {
            get { return m_PendingQty; }
            set { double.TryParse(value.ToString(), out m_PendingQty); }
        }
        public string SetGetOrderReplyTime
        {
            get { return m_OrderReplyTime; }
            set { m_OrderReplyTime = value; }
        }
        public string SetGetCurrencyCode
        {
            get { return m_CurrencyCode; }
            set { m_CurrencyCode = value; }
        }
        /// <summary>
        /// Alternative spellings of a code store the same number, for example FLIP_WEB and FLIPWEB
        /// both store 2. TMOLTRD stores 8, the same as DMA.
        /// </summary>
        public object SetGetChannel
        {
            get { return (OMSMessagingAPI.Messages.FieldType.ChannelValue)m_Channel; }
            set {
                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "OTHER":
                            m_Channel = 0;
                            break;
                        case "FLIP_CC":
                            m_Channel = 1;
                            break;
                        case "FLIP_WEB":
                            m_Channel = 2;
                            break;
                        case "FLIPWEB":
                            m_Channel = 2;
                            break;
                        case "FLIPTHICKWEB":
                            m_Channel = 3;
                            break;
                        case "FLIP_THICK_WEB":
                            m_Channel = 3;
                            break;
                        case "FLIPTHICKTRD":
                            m_Channel = 4;
                            break;
                        case "FLIP_THICK_TRD":
                            m_Channel = 4;
                            break;
                        case "FLIP_WEB_LITE":
                            m_Channel = 5;
                            break;
                        case "FLIP_ME":
                            m_Channel = 6;
                            break;
                        case "VIEW_ONLY":
                            m_Channel = 7;
                            break;
                        case "DMA":
                            m_Channel = 8;
                            break;
                        case "FLIP_RMS":
                            m_Channel = 9;
                            break;
                        case "FLIP_SURV_RMS":
                            m_Channel = 10;
                            break;
                        case "TMOLTRD":
                            m_Channel = 8;
                            break;
                        case "FLIP_TOUCH":
                            m_Channel = 11;
                            break;                        
                        default:
                            int.TryParse(value.ToString(), out m_Channel);
                            break;
                    }
                }
                else
                {
                    m_Channel = (int)value;
                }
            }
        }
        /// <summary>
        /// DIRECT stores 3, the same as FLIP_THICK_TRD_DIRECT, and TELEPHONE stores 4, the same as
        /// FLIP_THICK_TRD_TELEPHONE.
        /// </summary>
        public object SetGetclientReqMode
        {
            get { return (OMSMessagingAPI.Messages.FieldType.ClientReqModeChannelsValues)clientReqMode; }
            set {
                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "OTHER":
                            clientReqMode = 0;
                            break;
                        case "FLIP_WEB":
                            clientReqMode = 1;
                            break;
                        case "FLIP_THICK_WEB":
                            clientReqMode =2;
                            break;
                        case "FLIP_THICK_TRD_DIRECT":
                            clientReqMode = 3;
                            break;
                        case "FLIP_THICK_TRD_TELEPHONE":
                            clientReqMode = 4;
                            break;
                        case "DIRECT":
                            clientReqMode = 3;
                            break;
                        case "TELEPHONE":
                            clientReqMode = 4;
                            break; 
                        default:
                            int.TryParse(value.ToString(), out clientReqMode);
                            break;
                    }
                }
                else
                {
                    // Unlike the int unboxing elsewhere, Convert.ToInt16 accepts any convertible
                    // value. Null gives 0, a double is rounded to a whole number, and a value
                    // outside the short range throws OverflowException.
                    clientReqMode = Convert.ToInt16(value);
                } 
            }
        }
        /// <summary>
        /// The order quantity, parsed as a double. Text that does not parse stores 0.
        /// </summary>
        public object SetGetQty
        {
            get { return m_Order_size; }
            set { double.TryParse(value.ToString(), out m_Order_size); }
        }
        public object SetGetMFQty
        {
            get { return m_MFqty; }
            set { double.TryParse(value.ToString(), out m_MFqty); }
        }
        /// <summary>
        /// The getter rounds away from zero at the exchange precision. For example, a stored
        /// 101.125 with precision 2 reads as 101.13, and reads with 2 places if the exchange is
        /// unknown.
        /// </summary>
        public object SetGetPrice
        {
            get { return Math.Round(m_Price, GetExchangePrecision(), MidpointRounding.AwayFromZero); }
            set { double.TryParse(value.ToString(), out m_Price); }
        }

        /// <summary>
        /// The booked price is rounded on read in the same way as SetGetPrice.
        /// </summary>
        public object SetGetBookedPrice
        {
            get { return Math.Round(m_BookedPrice, GetExchangePrecision(), MidpointRounding.AwayFromZero); }
            set { double.TryParse(value.ToString(), out m_BookedPrice); }
        }
        /// <summary>
        /// The trigger price is rounded on read in the same way as SetGetPrice.
        /// </summary>
        public object SetGetTriggerPrice
        {
            get { return Math.Round(m_Trigger_price, GetExchangePrecision(), MidpointRounding.AwayFromZero); }
            set { double.TryParse(value.ToString(), out m_Trigger_price); }
        }
        /// <summary>
        /// Returns the number of decimal places that the price getters use. An exchange found in
        /// MdiTrading.CurrentExchanges supplies its SetGetPrecision. A null exchange, or one not in
        /// that collection, gives 2.
        /// </summary>
        public int GetExchangePrecision()
        {
            ExchangeHelper Exch = null;
            // The null check runs first, so ContainsKey is never called with a null key.
            if (SetGetExchange != null && MdiTrading.CurrentExchanges.ContainsKey(SetGetExchange))
                Exch = MdiTrading.CurrentExchanges[SetGetExchange];
            else
                return 2;
            return Exch.SetGetPrecision;
            
        }
        public object SetGetDiscQty
        {
            get { return m_Disc_qty; }
            set { double.TryParse(value.ToString(), out m_Disc_qty); }
        }
        /// <summary>
        /// Takes a long, formats it and parses it back, so the stored value equals the one given.
        /// </summary>
        public long SetGetTransID
        {
            get { return m_TransID; }
            set { long.TryParse(value.ToString(), out m_TransID); }
        }
        public object SetGetExpDate
        {
            get { return m_ExpDate; }
            set { DateTime.TryParse(value.ToString(), out m_ExpDate); }
        }
        /// <summary>
        /// Like SetGetTransID, this long is converted to text and parsed back into the field.
        /// </summary>
        public long SetGetOTOslNo 
        {
            get { return m_OTOslNo; }
            set { long.TryParse(value.ToString(), out m_OTOslNo); }
        }
        public long SetGetOTRMsgSlNo
        {
            get { return m_OTRMsgSlNo; }
            set { long.TryParse(value.ToString(), out m_OTRMsgSlNo); }
        }
        public string SetGetErrorData 
        {
            get { return m_ErrorData; }
            set { m_ErrorData = value; }
        }
        
        public int SetGetIsTriggered 
        {
            get { return m_IsTriggered; }
            set { m_IsTriggered = value ; }
        }
        public int SetGetIsModifyPending
        {
            get { return m_IsModifyPending; }
            set { m_IsModifyPending = value; }
        }
        public int SetGetIndexOrSymbol 
        {
            get { return m_IndexOrSymbol; }
            set { m_IndexOrSymbol = value; }
        }
        public string SetGetVenueErrorMsg
        {
            get { return m_VenueErrorMsg; }
            set { m_VenueErrorMsg = value; }
        }
        public string SetGetECErrorMsg
        {
            get { return m_ECErrorMsg; }
            set { m_ECErrorMsg = value; }
        }
        /// <summary>
        /// Parses value.ToString() into m_TifDate. Text that does not parse stores
        /// DateTime.MinValue.
        /// </summary>
        public object SetGetTifdate
        {
            get { return m_TifDate; }
            set { DateTime.TryParse(value.ToString(), out m_TifDate); }
        }       
        public string SetGetOrderingAccountID
        {
            get { return OrderingAccountId; }
            set { OrderingAccountId = value; }
        }
        /// <summary>
        /// Only the Open and Close members of Open_CloseValues change the field. Any other number
        /// is ignored and the earlier value stays.
        /// </summary>
        public int SetGetOpenClose
        {
            get { return m_OpenClose; }
            set 
            {
                switch (value)
                {
                    case (int)OMSMessagingAPI.Messages.FieldType.Open_CloseValues.Open:
                        m_OpenClose = (int)OMSMessagingAPI.Messages.FieldType.Open_CloseValues.Open;
                        break;
                     case (int)OMSMessagingAPI.Messages.FieldType.Open_CloseValues.Close:
                        m_OpenClose = (int)OMSMessagingAPI.Messages.FieldType.Open_CloseValues.Close;
                        break;
                    default:
                        break;
                }
            
            }
        }       
        
        /// <summary>
        /// "True" stores 2 and "False" stores 1. The listed numeric texts store themselves, as
        /// int.TryParse would do anyway. The getter casts to OrderSubTypeValue.
        /// </summary>
        public object SetGetOrderSubType
        {
            get { return (OMSMessagingAPI.Messages.FieldType.OrderSubTypeValue)m_OrderSubType; }
            set {
                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "True":
                            m_OrderSubType = 2;
                            break;
                        case "False":
                            m_OrderSubType = 1;
                            break;
                        case "0":
                            m_OrderSubType = 0;
                            break;
                        case "21":
                            m_OrderSubType = 21;
                            break;
                        case "22":
                            m_OrderSubType = 22;
                            break;
                        case "25":
                            m_OrderSubType = 25;
                            break;
                        case "26":
                            m_OrderSubType = 26;
                            break;                        
                        default:
                            int.TryParse(value.ToString(), out m_OrderSubType);
                            break;
                    }
                }
                else
                {
                    m_OrderSubType = (int)value;
                } 
            }
        }

        /// <summary>
        /// Like SetGetProduct_type, except that MTF stores 5, the same as BTST, and the
        /// SPLUS-and-later codes are not cases, so they fall back to parsing and store 0.
        /// </summary>
        public object SetGetFromProduct_type
        {
            get { return (OMSMessagingAPI.Messages.FieldType.ProductTypeValue)m_FromProduct_type; }
            set {
                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "INTRADAY":
                            m_FromProduct_type = 2;
                            break;
                        case "CASH":
                            m_FromProduct_type = 1;
                            break;
                        case "BTST":
                            m_FromProduct_type = 5;
                            break;
                        case "MARGIN":
                            m_FromProduct_type = 2;
                            break;
                        case "MTF":
                            m_FromProduct_type = 5;
                            break;
                        case "FAO":
                            m_FromProduct_type = 7;
                            break;
                        case "FAOINTRADAY":
                            m_FromProduct_type = 8;
                            break;
                        case "COMMODITY":
                            m_FromProduct_type = 9;
                            break;
                        case "COMMINTRADAY":
                            m_FromProduct_type = 10;
                            break;                        
                        default:
                            int.TryParse(value.ToString(), out m_FromProduct_type);
                            break;
                    }
                }
                else
                {
                    m_FromProduct_type = (int)value;
                } 
            }
        }
        /// <summary>
        /// Same mapping as SetGetFromProduct_type, including MTF to 5.
        /// </summary>
        public object SetGetToProduct_type
        {
            get { return (OMSMessagingAPI.Messages.FieldType.ProductTypeValue)m_ToProduct_type; }
            set
            {
                if (value is string)
                {
                    switch (value.ToString())
                    {
                        case "INTRADAY":
                            m_ToProduct_type = 2;
                            break;
                        case "CASH":
                            m_ToProduct_type = 1;
                            break;
                        case "BTST":
                            m_ToProduct_type = 5;
                            break;
                        case "MARGIN":
                            m_ToProduct_type = 2;
                            break;
                        case "MTF":
                            m_ToProduct_type = 5;
                            break;
                        case "FAO":
                            m_ToProduct_type = 7;
                            break;
                        case "FAOINTRADAY":
                            m_ToProduct_type = 8;
                            break;
                        case "COMMODITY":
                            m_ToProduct_type = 9;
                            break;
                        case "COMMINTRADAY":
                            m_ToProduct_type = 10;
                            break;                        
                        default:
                            int.TryParse(value.ToString(), out m_ToProduct_type);
                            break;
                    }
                }
                else
                {
                    m_ToProduct_type = (int)value;
                } 
            }
        }
        public int SetGetAppType
        {
            get { return m_AppType; }
            set { m_AppType = value; }
        }

        /// <summary>
        /// A bool backed by m_bOnlineOrder, with no conversion.
        /// </summary>
        public bool SetGetOnlineOrderType
        {
            get { return m_bOnlineOrder; }
            set { m_bOnlineOrder = value; }
        }

        /// <summary>1 when the order server marks the status a new order (Misc1 "1"), else 0.</summary>
        public int SetgetNewOrder
        {
            get { return m_NewOrder; }
            set { m_NewOrder = value; }
        }

        /// <summary>The impact cost of the order before and after it, as the risk screen copies it with the order.</summary>
        public object SetGetBeforeOrderImpactCost
        {
            get { return m_BeforeOrderImpactCost; }
            set { m_BeforeOrderImpactCost = value; }
        }
        public object SetGetAfterOrderImpactCost
        {
            get { return m_AfterOrderImpactCost; }
            set { m_AfterOrderImpactCost = value; }
        }

        /// <summary>
        /// Backed by the int m_OrderType. It is not linked to the object behind SetGetOrderType.
        /// </summary>
        public int SetGetSendOrderType 
        {
            get { return m_OrderType; }
            set { m_OrderType = value; }
        }
        
        public string SetGetCounterClientID
        {
            get { return m_CounterClientID; }
            set { m_CounterClientID = value; }
        }            
        /// <summary>
        /// Plain ints. orderConditions and instrumentConditions are returned exactly as set.
        /// </summary>
        public int SetGetorderConditions
        {
            get { return m_orderConditions; }
            set { m_orderConditions = value; }
        }
        public int SetGetinstrumentConditions
        {
            get { return m_instrumentConditions; }
            set { m_instrumentConditions = value; }
        }

        public int SetGetNoLegs
        {
            get { return m_noLegs; }
            set { m_noLegs = value; }
        }
        /// <summary>
        /// Free text fields, stored and returned unchanged.
        /// </summary>
        public string SetGetMisc3
        {
            get { return Misc3; }
            set { Misc3 = value; }
        }
        public string SetGetMisc2
        {
            get { return Misc2; }
            set { Misc2 = value; }
        }

        /// <summary>
        /// GroupID and GroupName are independent. Setting one does not update the other.
        /// </summary>
        public int SetGetGroupID
        {
            get { return GroupID; }
            set { GroupID = value; }
        }

        public string SetGetGroupName
        {
            get { return GroupName; }
            set { GroupName = value; }
        }
        public int SetGetDNC
        {
            get { return DNC; }
            set { DNC = value; }
        }
        public string SetGetErrorMessage
        {
            get { return ErrorMessage; }
            set { ErrorMessage = value; }
        }
        #endregion property
    
        /// <summary>
        /// These fields start as empty strings, so their properties return an empty string rather
        /// than null until something is assigned.
        /// </summary>
        private string RIC="";
        private string LOCATION = "";
        private string REGION = "";
        private string BOCLIENTTYPE = "";
        /// <summary>
        /// Starts as true, so SetGetUpdateUserdetails reads true until it is set to false.
        /// </summary>
        private bool UpdateUserdetails = true;

        /// <summary>
        /// Public and also wrapped by SetGetOMS and SetGetORDERROUTE. The starting values are "1"
        /// and an empty string.
        /// </summary>
        public string m_OMS = "1";
        public string m_ORDERROUTE = "";
    }
}

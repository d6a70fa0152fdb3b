/*
 * Holds one set of order-filter criteria as strings, plus a record count and an "own" flag.
 * Callers write each criterion through its paired property, and several setters normalise the
 * input before storing it. Exchange, symbol, buy/sell, product type, client type and price
 * condition turn an empty string into "ALL". Order status labels are cut down to their short code,
 * and message type names are turned into codes. Getters return the stored field unchanged, and
 * resetValues clears a subset of instrument fields by writing to them directly.
 */
using C1.Win.C1FlexGrid;
using System;
using System.Windows.Forms;

namespace Trading
{
    public class OrderFilterClass
    {
        /// <summary>
        /// Every string criterion starts as "", so a getter returns "" rather than "ALL" until its
        /// setter has run. The "ALL" substitution happens only inside the setters.
        /// </summary>
        private string m_Exchange = "";
        private string m_InstType = "";
        private string m_Series = "";
        private string m_Symbol = "";
        private string m_ScripCode = "";
        private string m_Expdate = "";
        private string m_StrikePrice = "";
        private string m_OptType = "";
        private string m_BuySell = "";
        private string m_ProductType = "";
        private string m_ordStatus = "";
        private string m_PriceCond = "";
        private string m_UserCode = "";
        private string m_Channel = "";
        private string m_Date = "";
        private string m_MessageType = "";
        private string m_ClientType = "";
        private string m_DealerCode = "";
        private string m_ordReplayType = "";
        /// <summary>
        /// Defaults to false and is read and written only through SetGetOwnChecked, with no extra
        /// logic.
        /// </summary>
        bool OwnChecked;
        /// <summary>
        /// Defaults to 0. The class stores whatever count the caller assigns and never computes it
        /// itself.
        /// </summary>
        int m_TotalRecords;

        #region SetGetMethods for Filter values
        /// <summary>
        /// Plain pass-through with no range check, so a negative count is stored as given.
        /// </summary>
        public int SetGetTotalRecords
        {
            get
            {
                return this.m_TotalRecords;
            }
            set
            {
                this.m_TotalRecords = value;
            }
        }
        public bool SetGetOwnChecked
        {
            get
            {
                return this.OwnChecked;
            }
            set
            {
                this.OwnChecked = value;
            }
        }
        /// <summary>
        /// An empty string is stored as "ALL", so a cleared exchange reads back as the wildcard.
        /// Any other text, including whitespace, is stored as given. A null value throws
        /// NullReferenceException at value.Equals.
        /// </summary>
        public string SetGetExchange
        {
            get
            {
                return this.m_Exchange;
            }
            set
            {
                if (value.Equals(""))
                {
                    value = "ALL";
                }
                this.m_Exchange = value;
            }
        }

        /// <summary>
        /// Same empty-to-"ALL" rule as the exchange, e.g. "" is stored as "ALL" while "ABC" is
        /// stored as "ABC".
        /// </summary>
        public string SetGetSymbol
        {
            get
            {
                return this.m_Symbol;
            }
            set
            {
                if (value.Equals(""))
                {
                    value = "ALL";
                }
                this.m_Symbol = value;
            }
        }

        /// <summary>
        /// No "ALL" substitution here, unlike the exchange and symbol setters, so an empty scrip
        /// code reads back as "".
        /// </summary>
        public string SetGetScripCode
        {
            get
            {
                return this.m_ScripCode;
            }
            set
            {
                this.m_ScripCode = value;
            }
        }

        public string SetGetInstType
        {
            get
            {
                return this.m_InstType;
            }
            set
            {
                this.m_InstType = value;
            }
        }

        public string SetGetSeries
        {
            get
            {
                return this.m_Series;
            }
            set
            {
                this.m_Series = value;
            }
        }

        /// <summary>
        /// The expiry date is kept as raw text, with no parsing or format check.
        /// </summary>
        public string SetGetExpdate
        {
            get
            {
                return this.m_Expdate;
            }
            set
            {
                this.m_Expdate = value;
            }
        }

        /// <summary>
        /// The date is stored as the caller's string, with no parsing or format check.
        /// </summary>
        public string SetGetDate
        {
            get
            {
                return this.m_Date;
            }
            set
            {
                this.m_Date = value;

            }
        }

        /// <summary>
        /// Each listed case assigns the same string it matched, and unmatched values fall through
        /// the switch untouched. The stored value therefore always equals the input: "CANCELLED"
        /// stays "CANCELLED" and "xyz" stays "xyz". A null value throws at value.ToString().
        /// </summary>
        public string SetGetOrderReplayType
        {
            get
            {
                return this.m_ordReplayType;
            }
            set
            {
                switch (value.ToString())
                {
                    case "NEW_ORDER":
                        value = "NEW_ORDER";
                        break;
                    case "MODIFY_ORDER":
                        value = "MODIFY_ORDER";
                        break;
                    case "CANCEL_ORDER":
                        value = "CANCEL_ORDER";
                        break;
                    case "MODIFIED":
                        value = "MODIFIED";
                        break;
                    case "CANCELLED":
                        value = "CANCELLED";
                        break;
                    case "NEW_ORDER_SE":
                        value = "NEW_ORDER_SE";
                        break;
                    case "MODIFY_ORDER_SE":
                        value = "MODIFY_ORDER_SE";
                        break;
                    case "CANCEL_ORDER_SE":
                        value = "CANCEL_ORDER_SE";
                        break;
                    case "NEW_ORDER_CONFIRM":
                        value = "NEW_ORDER_CONFIRM";
                        break;
                    case "MODIFY_ORDER_CONFIRM":
                        value = "MODIFY_ORDER_CONFIRM";
                        break;
                    case "CANCEL_ORDER_CONFIRM":
                        value = "CANCEL_ORDER_CONFIRM";
                        break;
                    case "CANCELLED_BY_VENUE":
                        value = "CANCELLED_BY_VENUE";
                        break;
                    case "ORDER_EXECUTION":
                        value = "ORDER_EXECUTION";
                        break;
                    case "ORPHAN_EXECUTION":
                        value = "ORPHAN_EXECUTION";
                        break;
                    case "NEW_ORDER_REJECT":
                        value = "NEW_ORDER_REJECT";
                        break;
                    case "MODIFY_ORDER_REJECT":
                        value = "MODIFY_ORDER_REJECT";
                        break;
                    case "CANCEL_ORDER_REJECT":
                        value = "CANCEL_ORDER_REJECT";
                        break;

                }
                this.m_ordReplayType = value;
            }
        }
        /// <summary>
        /// The strike price is held as a string, so no numeric validation or rounding happens when
        /// it is set.
        /// </summary>
        public string SetGetStrikePrice
        {
            get
            {
                return this.m_StrikePrice;
            }
            set
            {
                this.m_StrikePrice = value;
            }
        }

        public string SetGetOptType
        {
            get
            {
                return this.m_OptType;
            }
            set
            {
                this.m_OptType = value;
            }
        }

        /// <summary>
        /// An empty string becomes "ALL", as in the exchange setter. A null value throws
        /// NullReferenceException.
        /// </summary>
        public string SetGetBuySell
        {
            get
            {
                return this.m_BuySell;
            }
            set
            {
                if (value.Equals(""))
                {
                    value = "ALL";
                }
                this.m_BuySell = value;
            }
        }
        /// <summary>
        /// Empty input is stored as "ALL". Non-empty text is stored without any check against known
        /// product types.
        /// </summary>
        public string SetGetProductType
        {
            get
            {
                return this.m_ProductType;
            }
            set
            {
                if (value.Equals(""))
                {
                    value = "ALL";
                }
                this.m_ProductType = value;
            }
        }
        /// <summary>
        /// Empty input is stored as "ALL". Other values pass through unchanged.
        /// </summary>
        public string SetGetClientType
        {
            get
            {
                return this.m_ClientType;
            }
            set
            {
                if (value.Equals(""))
                {
                    value = "ALL";
                }
                this.m_ClientType = value;
            }
        }
        /// <summary>
        /// Empty input is stored as "ALL". Other values pass through unchanged.
        /// </summary>
        public string SetGetPriceCondition
        {
            get
            {
                return this.m_PriceCond;
            }
            set
            {
                if (value.Equals(""))
                {
                    value = "ALL";
                }
                this.m_PriceCond = value;
            }
        }
        /// <summary>
        /// Turns "CODE-Description" labels into the bare code, e.g. "PEXE-Partially executed"
        /// becomes "PEXE". Matching is exact and case-sensitive, so a label with different casing
        /// or spacing is stored in its long form. "OPEN" has no description and maps to itself.
        /// Empty input stays "" here; it is not turned into "ALL".
        /// </summary>
        public string SetGetOrdStatus
        {
            get
            {
                return this.m_ordStatus;
            }
            set
            {
                switch (value.ToString())
                {
                    case "PEND-Pending":
                        value = "PEND";
                        break;
                    case "SE-Send to exchange":
                        value = "SE";
                        break;
                    case "CONF-Confirmed":
                        value = "CONF";
                        break;
                    case "EXE-Executed":
                        value = "EXE";
                        break;
                    case "PEXE-Partially executed":
                        value = "PEXE";
                        break;
                    case "OPEN":
                        value = "OPEN";
                        break;
                    case "PEXECAN-Partially executed and cancelled":
                        value = "PEXECAN";
                        break;
                    case "CAN-Cancelled":
                        value = "CAN";
                        break;
                    case "REJ-Rejected":
                        value = "REJ";
                        break;
                    case "SOTR-Send to one touch receiver":
                        value = "SOTR";
                        break;
                    case "CLBV-Cancelled by venue":
                        value = "CLBV";
                        break;
                    case "PECLBV-Partially executed and cancelled by venue":
                        value = "PECLBV";
                        break;
                }
                this.m_ordStatus = value;
            }
        }

        /// <summary>
        /// "Order" becomes "1", "Authentication" becomes "2", "LiveUpdation" becomes "5" and
        /// "SurveillanceRejection" becomes "6". "All" becomes "0", and "OtherMessages" gains a
        /// space to become "Other Messages". The other listed names and any unlisted value are
        /// stored unchanged. A null value throws at value.ToString().
        /// </summary>
        public string SetGetMessageType
        {
            get
            {
                return this.m_MessageType;
            }
            set
            {
                switch (value.ToString())
                {
                    case "Order":
                        value = "1";
                        break;
                    case "Authentication":
                        value = "2";
                        break;
                    case "SurveillanceRejection":
                        value = "6";
                        break;
                    case "LiveUpdation":
                        value = "5";
                        break;
                    case "Admin-Message":
                        value = "Admin-Message";
                        break;
                    case "OtherMessages":
                        value = "Other Messages";
                        break;
                    case "ExchangeMessage":
                        value = "ExchangeMessage";
                        break;
                    case "MktPointer-Comm":
                        value = "MktPointer-Comm";
                        break;
                    case "MktPointer-Cash":
                        value = "MktPointer-Cash";
                        break;
                    case "All":
                        value = "0";
                        break;

                }
                this.m_MessageType = value;
            }
        }

        /// <summary>
        /// Plain storage. An empty user code stays "" rather than becoming "ALL".
        /// </summary>
        public string SetGetUserCode
        {
            get
            {
                return this.m_UserCode;
            }
            set
            {
                this.m_UserCode = value;
            }
        }

        /// <summary>
        /// Plain storage with no normalisation, so an empty channel stays "".
        /// </summary>
        public string SetGetChannel
        {
            get
            {
                return this.m_Channel;
            }
            set
            {
                this.m_Channel = value;
            }
        }

        /// <summary>
        /// Plain storage with no normalisation, so an empty dealer code stays "".
        /// </summary>
        public string SetGetDealerCode
        {
            get
            {
                return this.m_DealerCode;
            }
            set
            {
                this.m_DealerCode = value;
            }
        }
        #endregion

        /// <summary>
        /// Clears only the exchange, expiry date, instrument type, option type, strike price and
        /// symbol. Series, scrip code, buy/sell, product type, client type, price condition,
        /// status, user, channel, dealer, date, message type, replay type, OwnChecked and the
        /// record count all keep their values. The fields are written directly, bypassing the
        /// setters, so the exchange and symbol become "" rather than "ALL".
        /// </summary>
        public void resetValues()
        {
            this.m_Exchange = "";
            this.m_Expdate = "";
            this.m_InstType = "";
            this.m_OptType = "";
            this.m_StrikePrice = "";
            this.m_Symbol = "";
        }
    }
}

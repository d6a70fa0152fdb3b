/*
 * Looks up trade codes in client tables held by MdiTrading and ClientDetails, matching the trimmed
 * code against each row's trimmed first column. Validation and the prefix search consult the
 * tables only while MdiTrading.m_bEnableBooster is set. When it is not set, validation accepts any
 * code and the search returns null.
 */
namespace Trading {
    using System;
    using System.Data;
    using OMSMessagingAPI.Messages;
    using OMSMessagingAPI.Messages.Report.Request;

    public class TradeCodes {
        public OMSDTOFactory lobjDTOFactory;

        /// <summary>
        /// Returns true when the booster flag is off or any step throws, so a failed lookup accepts
        /// the code; a null table yields false.
        /// </summary>
        public bool validTradeCode(string trdCode)
        {

            bool isExist =false;

            if (MdiTrading.m_bEnableBooster == true)
            {
                try
                {
                    lobjDTOFactory = OMSDTOFactory.getInstance();
                    DealerClientsRequest objMessage = lobjDTOFactory.getDealerClientsRequest();
                    objMessage.setUserCode(MdiTrading.UserDetails.m_UserCode);
                    DataTable ClientDetails = MdiTrading.m_ClientDetails.GetClientDetailes();
                    if (ClientDetails != null)
                    {
                        foreach (DataRow dr in ClientDetails.Rows)
                        {
                            // The comparison is case-sensitive, but both sides are trimmed, so
                            // "AB1 " matches "AB1".
                            if (trdCode.Trim().Equals(dr[0].ToString().Trim()))
                            {
                                isExist = true;
                                break;
                            }
                        }
                    }
                    return isExist;
                }
                catch
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
           
        }
        /// <summary>
        /// Returns the trimmed second column of the first matching row. An empty table, a missing
        /// table or no match all give "". This method ignores the booster flag.
        /// </summary>
        public string GetTradeName(string trdCode)
        {
            if ( ClientDetails.ClientDtl != null && ClientDetails.ClientDtl.Rows.Count > 0)
            {
                DataTable dtClients = ClientDetails.ClientDtl;

                foreach (DataRow dr in dtClients.Rows)
                {
                    if (trdCode.Trim().Equals(dr[0].ToString().Trim()))
                    {
                        return dr[1].ToString().Trim();
                    }
                }
            }
            return "";
        }
        public DataView getTradeCodes(string trdCode) {
            if (!MdiTrading.m_bEnableBooster)
            {
                return null;
            }
            try
            {
                DataView OView = null;
                DataTable dtClients = ClientDetails.ClientDtl;
                if (dtClients != null)
                {
                    // This is the table's shared DefaultView, so the filter below stays on it for
                    // every other user of the view.
                    OView = dtClients.DefaultView;
                    // Keeps role 60 rows whose USERCODE starts with the code; a null or empty code
                    // leaves only %, matching every role 60 row.
                    dtClients.DefaultView.RowFilter = "USERCODE like'" + EscapeLikeValue(trdCode) + "%' AND ROLEID=60";
                }
                return OView;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Wraps wildcard and bracket characters in brackets and doubles quotes, so "A%'" becomes
        /// "A[%]''".
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            System.Text.StringBuilder sb = new System.Text.StringBuilder(value.Length);
            foreach (char ch in value)
            {
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
                    sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sb.Append("''");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }
    }
}

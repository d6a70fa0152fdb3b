/*
 * Declares four delegate signatures on the partial position form and defines a holder of thirteen
 * public decimal figures that a new instance starts at zero.
 */
using System.Collections.Generic;

namespace Trading
{
    public partial class PositionForm : MagicForm
    {
        /// <summary>
        /// These delegates only fix method signatures; nothing shown here creates or invokes one.
        /// </summary>
        private delegate void DoRefreshDelegate(OMSMessagingAPI.Messages.Order.Response.OrderStatusDTO orderdto);
        private delegate void SubscribeDupeSymbolsThread(List<RecordUpdater> lst_DupeSymbols);
        private delegate void DoUpdateDelegate(CiRecord a_rec);
        private delegate void TimerDelegate(int nIDEvent, Dictionary<int, CiRecord> m_arRecords);
    }

    /// <summary>
    /// Has no logic beyond construction, and callers read and write the public fields directly.
    /// </summary>
    public class MTMFields
    {
        public decimal m_netpos;
        public decimal m_netval;
        public decimal m_units;
        public decimal m_boughtQty;
        public decimal m_soldQty;
        public decimal m_BookedPandL;
        public decimal m_AvgRate;
        public decimal m_strike;
        public decimal m_DailyAvgRate;
        public decimal m_ExpiryAvgRate;
        public decimal m_DailyNetQty;
        public decimal m_OpenAvg;
        public decimal m_ContractvgRate;

        public MTMFields()
        {
            // The chained assignment sets all thirteen fields to 0m, matching the default decimal
            // value.
            m_netpos = m_netval = m_units = m_boughtQty = m_soldQty = m_BookedPandL = m_AvgRate = m_strike = m_DailyAvgRate = m_ExpiryAvgRate = m_DailyNetQty = m_OpenAvg = m_ContractvgRate = 0m;
        }
    }
}

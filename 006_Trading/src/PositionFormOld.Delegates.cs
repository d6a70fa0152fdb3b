/*
 * Declares private delegate types for PositionFormOld that give typed signatures for timer events,
 * single-record updates, order-status refreshes and duplicate-symbol subscriptions.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Trading
{
    public partial class PositionFormOld : MagicForm
        {
            /// <summary>
            /// Receives the timer event ID together with the record map keyed by int.
            /// </summary>
            private delegate void TimerDelegate(int nIDEvent, Dictionary<int, CiRecord> m_arRecords);

            private delegate void DoUpdateDelegate(
                CiRecord a_rec
            );

            private delegate void DoRefreshDelegate(
                OMSMessagingAPI.Messages.Order.Response.OrderStatusDTO orderdto
            );

            private delegate void SubscribeDupeSymbolsThread(
                List<RecordUpdater> lst_DupeSymbols
            );
        }
}

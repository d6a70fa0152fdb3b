using System.Collections;
using System.Collections.Generic;

namespace FEAPI
{
    /// <summary>
    /// What a request does with each client's subjects. Unsubscribe kinds (UNSUBSCRIBE and its
    /// spellings, UNSUBRTDATA, DELETE, Remove, REMOVEALL, FID_REMOVE_SYMBOLS,
    /// AdhocSubscribeUnsubscribe) drop RemoveSubject; every other kind listens to ListenSubject
    /// and, where RemoveSubject names another subject, drops that one.
    /// </summary>
    public enum SubscriptionReqType
    {
        Subscribe, SUBSCRIBE = Subscribe, subscribe = Subscribe, ADD, Add = ADD, Single, Normal, Quote, Position,
        Reference, SNAPSHOT, CONTRACT_FILE, SR_SYMBOLLIST, MARKET_BY_SCRIP, SUBRTDATA, SUBSCRIBE_TICK_BY_TICK,
        CS_REQ_ADRTS_ONLY, CS_REQ_FFSD, CS_REQ_REFRESH, CS_REQ_RESUBSCRIBE,
        Unsubscribe, UNSUBSCRIBE = Unsubscribe, UnSubscribe = Unsubscribe, unsubscribe = Unsubscribe,
        CS_REQ_UNSUBSCRIBE, UNSUBRTDATA, DELETE, Remove, REMOVEALL, FID_REMOVE_SYMBOLS, AdhocSubscribeUnsubscribe
    }

    /// <summary>A receiver of updates: the session hands it every update of the subjects it listens to.</summary>
    public interface IRecordUpdateClient
    {
        string ListenSubject { get; set; }
        string RemoveSubject { get; set; }
        void OnUpdate(Common.MDSMsg msg);
        void OnSystemMessage(Common.MDSMsg msg);
    }

    /// <summary>One request to the session: its kind and its clients, each keyed by its ListenSubject when added.</summary>
    public class SubscriptionRequest : IEnumerable
    {
        private readonly List<KeyValuePair<string, IRecordUpdateClient>> clients = new List<KeyValuePair<string, IRecordUpdateClient>>();

        public SubscriptionRequest(SubscriptionReqType type)
        {
            RequestType = type;
            LogThisRequest = true;
        }

        public SubscriptionReqType RequestType { get; set; }
        public bool IsRefresh { get; set; }
        public bool LogThisRequest { get; set; }
        public int MessageTimeOut { get; set; }

        internal bool IsUnsubscribe
        {
            get { return RequestType >= SubscriptionReqType.Unsubscribe; }
        }

        public void Add(IRecordUpdateClient client)
        {
            clients.Add(new KeyValuePair<string, IRecordUpdateClient>(client.ListenSubject, client));
        }

        public bool ContainsKey(string subject)
        {
            return clients.Exists(p => p.Key == subject);
        }

        public int Count()
        {
            return clients.Count;
        }

        public void Clear()
        {
            clients.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return clients.GetEnumerator();
        }

        public string RequestToString()
        {
            List<string> subjects = clients.ConvertAll(p => IsUnsubscribe ? p.Value.RemoveSubject : p.Value.ListenSubject);
            return RequestType + " " + string.Join(",", subjects.ToArray());
        }
    }
}

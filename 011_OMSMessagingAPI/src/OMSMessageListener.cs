using System.Collections;

namespace OMSMessagingAPI
{
    /// <summary>
    /// Every implementer has to supply all seven callbacks. The CR callbacks take an untyped
    /// Hashtable, so the caller must know the keys it contains.
    /// </summary>
    public interface OMSMessageListener
    {

        void OnMessageReceived(OMSMessagingAPI.Messages.OMSDTO omsMessage);

        void OnCRMessageReceived(Hashtable crMap);

        void OnCRREQMessageReceived(Hashtable crMap);

        void OnRmsMessageReceived(OMSMessagingAPI.Messages.OMSDTO rmsMessage);

        void OnAlertMessageReceived(string AlertID);

        /// <summary>
        /// Connection state to the OMS: true once the session's channels are subscribed.
        /// </summary>
        void OnStatusReceived(bool status);

        /// <summary>
        /// Id of the connection now carrying the session, where the transport has more than one.
        /// </summary>
        void OnUpdatedActiveConnection(int id);
    }
}

using System.Collections;

namespace OMSMessagingAPI
{
    /// <summary>
    /// Every implementer has to supply all five callbacks. The CR callbacks take an untyped
    /// Hashtable, so the caller must know the keys it contains.
    /// </summary>
    public interface OMSMessageListener
    {

        void OnMessageReceived(OMSMessagingAPI.Messages.OMSDTO omsMessage);

        void OnCRMessageReceived(Hashtable crMap);

        void OnCRREQMessageReceived(Hashtable crMap);

        void OnRmsMessageReceived(OMSMessagingAPI.Messages.OMSDTO rmsMessage);

        void OnAlertMessageReceived(string AlertID);
    }
}

using Flip_Alert;

namespace OMS.Messaging
{
    /// <summary>
    /// Holds the program's alert handler, through which the alerts (Flip_Alert.AlertSet) show their
    /// messages and send their orders.
    /// </summary>
    public class Messaging
    {
        public static VirtlAlert m_Virtualobj;

        public Messaging(VirtlAlert virtualObj)
        {
            m_Virtualobj = virtualObj;
        }
    }
}

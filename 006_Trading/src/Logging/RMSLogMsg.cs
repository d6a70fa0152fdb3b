/*
 * Pairs a log severity with its message text.
 */
namespace Logging
{
    public class RMSLogMsg
    {
        public LogType L_Type;
        public string L_Msg;
    }
}

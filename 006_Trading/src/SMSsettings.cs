/*
 * Holds one shared SMSsettings instance, created lazily by getInstance on first call, whose
 * Details text starts empty.
 */
namespace Trading
{
    public class SMSsettings
    {
        public string Details = "";

        public static SMSsettings objSMSsettings;

        SMSsettings() { }

        public static SMSsettings getInstance()
        {
            if (objSMSsettings == null)
                objSMSsettings = new SMSsettings();

            return objSMSsettings;
        }
    }
}

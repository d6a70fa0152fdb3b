/*
 * Gives each instance a field that refers to the alert dictionary held by Trading.MdiTrading.
 */
using System.Collections.Generic;

namespace Flip_Alert
{
    public class dictionaryClass
    {
        public Dictionary<string, CreateAlerts> CopyDicAlert;

        public dictionaryClass()
        {
            CopyDicAlert = new Dictionary<string, CreateAlerts>();
            // This assigns a reference, so edits through CopyDicAlert change the shared dictionary
            // itself.
            CopyDicAlert = Trading.MdiTrading.DicAlert;
        }
    }
}

/*
 * Declares three private delegate types, visible only within the SPREADMBPForm partial class.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.Remoting;

namespace Trading
{
    public partial class SPREADMBPForm : MagicForm
    {
        private delegate void TimerDelegate();
        private delegate void DoUpdateDelegate(CiRecord a_rec);
        /// <summary>
        /// The map's values are untyped ArrayLists, so their elements come back as object and must
        /// be cast.
        /// </summary>
        private delegate void DoUpdateArrayDelegate(Dictionary<int, ArrayList> a_arrMbpList);
    }
}

/*
 * Nested declarations for the OrderStatus form: three delegate signatures and an enum of distinct
 * two-digit codes, with no logic of their own.
 */
using System.Windows.Forms;
using System.Net.Sockets;


using System.IO.Ports;
using ChartsData;
namespace Trading
{
    public partial class OrderStatus : System.Windows.Forms.Form
    {
        /// <summary>
        /// The ref parameter lets a target swap in a new filter object for the caller, not just
        /// change its fields.
        /// </summary>
        private delegate void DoFilterDetailsDelegate(ref OrderFilterClass FilterDetails);

        private delegate void DoStatusUpdateDelegate(OrderInfo Ordinfo, int RowNo, bool b_Createnew);

        public enum LmUniquePrefix
        {
            NEWCONFIRM = 11,
            MODIFYCONFIRM = 21,
            CANCELCONFIRM = 31,
            EXECUTE = 12,
            CANCELBYVENUE = 13
        }
        private delegate void SendQueryDelegate();
    }
}

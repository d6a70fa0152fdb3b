/*
 * Declares an internal class whose only member is an empty public constructor.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DBConnection.Class
{
    class formToparamConv
    {
        public formToparamConv()
        { 
        }
    }
}

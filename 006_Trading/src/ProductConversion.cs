using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using OMSMessagingAPI.Exceptions;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Order.Request;
using OMSMessagingAPI.Messages.Order.Response;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using System.Windows.Forms;

namespace Trading
{
    public partial class ProductConversion : Form
    {
       
    }
}

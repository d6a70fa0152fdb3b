using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Trading;


namespace OnlineClientReports
{
    /// <summary>
    /// The new and modify calls check the client type and user role before they reach the virtual
    /// send methods. Cancel calls skip this check.
    /// </summary>
    public class OnlineClientOrd
    {
        public virtual int SendOnlineOrder(OrderInfo m_OrdInfo)
        {
            throw new System.Exception("The method is not implemented.");
        }

        public int OnlineSendNewOrder(OrderInfo m_OrdInfo)
        {
            int roleId = 0;
            // A role ID that is empty or not a number is not valid and does not pass the
            // roleId < 50 check.
            bool roleValid = int.TryParse(MdiTrading.UserDetails.SetGetRoleID, out roleId);

            // The order goes out if the client type is "1" or the role ID is valid and below 50. Any other
            // case returns 902 and the order is not sent.
            if (ClientDetails.GetClientType(m_OrdInfo.SetGetOrdering_client_id).Equals("1") || (roleValid && roleId < 50))
                return SendOnlineOrder(m_OrdInfo);
            else
                return 902;
        }

        public virtual int ModifyOnlineOrder(OrderInfo m_OrdInfo)
        {
            throw new System.Exception("The method is not implemented.");
        }
        /// <summary>
        /// Method to Modify Online Order
        /// </summary>
        public int OnlineModifyOrder(OrderInfo m_OrdInfo)
        {
            int roleId = 0;
            bool roleValid = int.TryParse(MdiTrading.UserDetails.SetGetRoleID, out roleId);


            // Same rule as for new orders. If it fails, 902 is returned and the order is not
            // changed.
            if (ClientDetails.GetClientType(m_OrdInfo.SetGetOrdering_client_id).Equals("1") || (roleValid && roleId < 50))
                return ModifyOnlineOrder(m_OrdInfo);
            else
                return 902;
           
        }

        public virtual int CancelOnlineOrder(OrderInfo m_OrdInfo)
        {
            throw new System.Exception("The method is not implemented.");
        }

        /// <summary>
        /// No role or client type check is made before cancelling.
        /// </summary>
        public int OnlineCancelOrder(OrderInfo m_OrdInfo)
        {

            return CancelOnlineOrder(m_OrdInfo);
          
        }

        public virtual void CancelAllOnlineOrder(Dictionary<string, OrderInfo> m_OrdInfo)
        {
            throw new System.Exception("The method is not implemented.");
        }
        public void OnlineCancelAllOrder(Dictionary<string, OrderInfo> m_OrdInfo)
        {
            CancelAllOnlineOrder(m_OrdInfo);
        }
    }//End of Class
}//End of namespace

/*
 * Forwards new, modify, cancel and cancel-all order requests to an OMSWrapper and returns its
 * result codes, turning any exception from the first three into -1. Those three methods share the
 * Errorcode field, which each call overwrites before returning it.
 */
using System.Management;
using System.Collections.Generic;
using OnlineClientReports;
namespace Trading
{
   public class OnlineClientOrder : OnlineClientOrd
    {
       private MdiTrading m_frmMdi;
       /// <summary>
       /// One wrapper is created per instance and handles every request this object sends.
       /// </summary>
       OMSWrapper m_Online_Wrapper = new OMSWrapper();
       int Errorcode = -1;
       public OnlineClientOrder()
        {
        }
       public override int SendOnlineOrder(OrderInfo m_OrdInfo)
       {
           try
           {
               // The wrapper's return value is passed to the caller unchanged.
               Errorcode = m_Online_Wrapper.SendNewOrder(m_OrdInfo);
           }
           catch
           {
               Errorcode = -1;
           }
           return Errorcode;
       }
       public override int ModifyOnlineOrder(OrderInfo m_OrdInfo)
       {
           try
           {
               Errorcode = m_Online_Wrapper.SendModifyOrder(m_OrdInfo);
           }
           catch
           {
               Errorcode = -1;
           }
           return Errorcode;
       }
       public override int CancelOnlineOrder(OrderInfo m_OrdInfo)
       {
           try
           {
               Errorcode = m_Online_Wrapper.CancelOrder(m_OrdInfo);
           }
           catch
           {
               Errorcode = -1;
           }
           return Errorcode;
       }
       public override void CancelAllOnlineOrder(System.Collections.Generic.Dictionary<string, OrderInfo> m_OrdInfo)
       {
           try
           {
               m_Online_Wrapper.CancelAllOrder(m_OrdInfo);
           }
           catch
           {
               // Unlike the single-order methods, failures here reach the caller as exceptions,
               // and no code is returned.
               throw;
           }
       }
    }
}

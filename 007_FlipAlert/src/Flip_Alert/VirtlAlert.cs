/*
 * Base for alert order and message handling whose three virtual hooks throw until a subclass
 * overrides them. The public non-virtual methods only forward to those hooks, so callers reach an
 * override through SendNewAlertOrder, ShowNewAlertMessage and AlertModifyOrder.
 */
using System;
using Trading;

namespace Flip_Alert
{
      public class VirtlAlert
   {

      public virtual int SendAlertOrder(OrderInfo m_OrdInfo)
      {
				 throw new Exception("The method is not implemented.");
      }
       
       public int SendNewAlertOrder(OrderInfo m_OrdInfo)
       {
           return SendAlertOrder(m_OrdInfo);
       }

       public virtual void ShowAlertMessage(MsgStruct Message)
        {
			 throw new Exception("The method is not implemented.");
        }

       public void ShowNewAlertMessage(MsgStruct Message)
       {
            ShowAlertMessage(Message);
       }

       public virtual int ModifyAlertOrder(OrderInfo m_OrdInfo)
        {
			  throw new Exception("The method is not implemented.");
        }
       
       public int AlertModifyOrder(OrderInfo m_OrdInfo)
       {
           return ModifyAlertOrder(m_OrdInfo);
       }
   }
}

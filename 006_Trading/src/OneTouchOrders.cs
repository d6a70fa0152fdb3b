using System;
using System.Drawing;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;

namespace Trading
{
    /// <summary>
    /// The one-touch window's link to the program: its orders come from and go to the order server
    /// (MdiTrading.ltOMSService, OMSWrapper), its messages go to the message area, and closing it
    /// works like the IOB menu item.
    /// </summary>
    class OneTouchOrders : OneTouch.OTReceiver
    {
        private MdiTrading m_frmMdi;

        public OneTouchOrders(MdiTrading frmMdi)
        {
            m_frmMdi = frmMdi;
        }

        public override ReportResponse ReceiveOTOrder(OmsMessagesReguest omsMessage)
        {
            return (ReportResponse)MdiTrading.ltOMSService.getOMSMessages(omsMessage);
        }

        public override int SendAcceptOTOrder(OrderInfo a_Trdinfo)
        {
            return new OMSWrapper().SendOneTouchOrder(a_Trdinfo);
        }

        public override int SendRejectOTOrder(OrderInfo a_Trdinfo)
        {
            return new OMSWrapper().SendOneTouchOrder(a_Trdinfo);
        }

        /// <summary>Shows a hidden one-touch window, hides a shown one (as the IOB menu item does).</summary>
        public override void CloseOTOrder()
        {
            m_frmMdi.OnOneTouchOrd_Click(this, EventArgs.Empty);
        }

        public override void ShowOTOrderMessage(string MsgTitle, string Msg, Color MsgColor)
        {
            MsgStruct newMsg = new MsgStruct();
            newMsg.MsgTitle = MsgTitle;
            newMsg.Msg = Msg;
            newMsg.MsgColor = MsgColor;
            newMsg.Time = MdiTrading.M_ServerTime.ToString("HH:mm:ss");
            m_frmMdi.SetMdiStatusMsg(newMsg);
            m_frmMdi.ShowPopUpNotify(newMsg);
        }

        /// <summary>The one-touch messages with serial numbers from FromSlNo to ToSlNo.</summary>
        public override OMSDTO[] getOMSOneTouchMessage(long FromSlNo, long ToSlNo)
        {
            OmsMessagesReguest omsMessagesReguest = new OmsMessagesReguest();
            omsMessagesReguest.setFromSerialNo(FromSlNo);
            omsMessagesReguest.setToSerialNo(ToSlNo);
            omsMessagesReguest.setUserCode(MdiTrading.loginID);
            omsMessagesReguest.setOneTouchOrder(1);
            omsMessagesReguest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            return ReceiveOTOrder(omsMessagesReguest).getDtoArray();
        }
    }
}

using System;  
using System.Windows.Forms;  
using System.Drawing;  
namespace OneTouch  
{  
    /// <summary>
    /// Base receiver: every member throws until a subclass overrides it, so only a derived receiver
    /// can be used at runtime.
    /// </summary>
    public class OTReceiver  
    {  
        /// <summary>  
        /// Function to Receive One Touch Order from Craetor System  
        /// </summary>  
        /// <remarks>  
        /// If the Client is Selected Financier, he can Create and Send One Touch Order to Under Lying Components. This send Created Order to target System for Trading.  
        /// Function return Report Response for sent Order.  
        /// </remarks>  
        /// <param name="omsMessage">  
        /// one touch omsMessage Created by Financier Sent to Touch Client for trading.  
        /// </param>  
        /// <seealso cref="SendAcceptOTOrder"/>  
        /// <seealso cref="SendRejectOTOrder"/>  

        public virtual OMSMessagingAPI.Messages.Report.Response.ReportResponse ReceiveOTOrder(OMSMessagingAPI.Messages.Report.Request.OmsMessagesReguest omsMessage)
        {
            // Overrides must supply the report response; calling this base version always throws.
            throw new Exception("The method is not implemented.");
        }
        /// <summary>  
        /// Function to send the Accepted One Touch Order Report to Hub  
        /// </summary>  
        /// <remarks>  
        /// Functio intimates acknoledge of full One Touch Order Acception and its execution to Hub so Hub removes the Order.  
        /// </remarks>  
        /// <param name="a_Trdinfo">  
        /// Trdinfo with order fill infromation.  
        /// </param>  

        public virtual int SendAcceptOTOrder(Trading.OrderInfo a_Trdinfo)
        {
            // Returns an int status from the override; the base version always throws, so callers
            // never get a value from it.
            throw new Exception("The method is not implemented.");
        }

        /// <summary>  
        /// Function to send the Rejected One Touch Order Report to Hub  
        /// </summary>  
        /// <remarks>  
        /// Functio intimates rejection of full One Touch Order and its execution to Hub so Hub removes the Order and its status.  
        /// </remarks>  
        /// <param name="a_Trdinfo">  
        /// Trdinfo with Rejection infromation.  
        /// </param>  

        public virtual int SendRejectOTOrder(Trading.OrderInfo a_Trdinfo)
        {
            // Same contract as SendAcceptOTOrder, but for a rejected order; the base version
            // always throws.
            throw new Exception("The method is not implemented.");
        }

        /// <summary>  
        /// Function to Close One Touch Order  
        /// </summary>  
        /// <remarks>  
        /// This Function is used to signale User Interface to Close when Hub is hide.  
        /// </remarks>  

        public virtual void CloseOTOrder()
        {
            // Takes no arguments and returns nothing, so an override must reach the user interface
            // through its own state.
            throw new Exception("The method is not implemented.");
        }

        /// <summary>
        /// Colour is passed in so each override can style the message by its kind; the base version
        /// always throws.
        /// </summary>
        public virtual void ShowOTOrderMessage(string MsgTitle, string Msg, Color MsgColor)
        {
            throw new Exception("The method is not implemented.");
        }

        /// <summary>  
        /// Function to get One Touch Orders From Server  
        /// </summary>  
        /// <remarks>  
        /// This Function is used to Get OneTouch Order Message on Reconnection with Server (if One Touch alive in viewer it's will receive One Touch order otherwise as dead One Touch).  
        /// </remarks>  
        /// <param name="FromSlNo"> from SlNo of the One Touch.</param>  
        /// <param name="ToSlNo"> To SlNo of the One Touch. </param>  
        /// <returns>HubOneTouch Messages</returns>  

        public virtual OMSMessagingAPI.Messages.OMSDTO[] getOMSOneTouchMessage(long FromSlNo, long ToSlNo)
        {
            // The range runs from FromSlNo to ToSlNo; an override decides how an empty range or
            // reversed bounds are handled.
            throw new Exception("The method is not implemented.");
        }
    }  
}  

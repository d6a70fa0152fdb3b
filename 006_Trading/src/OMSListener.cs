/*
 * Takes the callbacks that the order server and risk server deliver through the messaging API,
 * plus raw ActiveMQ messages, and routes each one to the trading window's forms, the order book,
 * the booster module or the loaded plugin. OnMessageReceived switches on the header message type:
 * order replies are split into per-leg rows for the order book, and their status then decides
 * which position, summary and ticker forms refresh. Risk messages go to the plugin when one is
 * loaded and to the message area otherwise. Most targets are reached through static members of
 * MdiTrading and the MdiTrading instance given to the constructor. SetOrderStaus and
 * RegisterOneTchOrd must be called before order replies for those paths are acted on.
 */
using System;
using System.Collections;
using System.Threading;
using OMSMessagingAPI;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Order.Response;
using OMSMessagingAPI.Messages.AS.Response;
using OneTouch;
using Logging;
using System.Data;
using PluginInterface.DTO;
using Apache.NMS;
using OMSMessagingAPI.Messages.RMS.Request;
using OMSMessagingAPI.Messages.Order;

namespace Trading
{

    /// <summary>
    /// This is a class where rejection messages and other messages are processed.
    /// </summary>
    public class OMSListener :OMSMessageListener
    {
        ClientDetails m_Clientdetail = new ClientDetails();
        /// <summary>
        /// Serves only as a gate in OnMessageReceived: while it is null, equity and other
        /// non-one-touch replies skip the booster, message area and order book. The order book
        /// itself is updated through MdiTrading.OrdStatus, not through this field.
        /// </summary>
        private OrderStatus m_OrdStatus;
        /// <summary>
        /// Gate and target for one-touch replies (order types 21 to 23); while it is null such
        /// replies only reach the status-driven form refreshes.
        /// </summary>
        private OneTouch.OneTouchOrder m_OneTouchOrd;
        private MdiTrading m_frmMdi;
        /// <summary>
        /// Shared by the OMS and RMS paths so that type 1 general messages from either server end
        /// up in the same place.
        /// </summary>
        private GeneralMessageUpdation m_GeneralMessageUpdation;
        /// <summary>
        /// Each of these three plugin request fields is replaced on every matching RMS message, so
        /// it holds the last request of its kind forwarded to the plugin.
        /// </summary>
        private GenerateCancelOrderRequest objGenerateCancelOrderRequest;
        private MarginLossRequest objMarginLossRequest;
        private SquareOffRequest objSquareOffRequest;
        /// <summary>
        /// Built around QueueInfoProcessor, whose object parameter fits the parameterized thread
        /// start delegate.
        /// </summary>
        private Thread OrderinfoProcessorThread;

        /// <summary>
        /// Constructor with MdiTrading as variable
        /// </summary>
        public OMSListener(MdiTrading frmMdi)
        {
            m_frmMdi=frmMdi;
            // Passing the method group selects the ParameterizedThreadStart overload, which is why
            // QueueInfoProcessor takes an object and casts it.
            OrderinfoProcessorThread = new Thread(QueueInfoProcessor);
            // A background thread does not keep the process alive when the window closes.
            OrderinfoProcessorThread.IsBackground = true;
            // Built here, before any message can arrive, because both OnMessageReceived and
            // OnRmsMessageReceived use it without a null check.
            m_GeneralMessageUpdation = new GeneralMessageUpdation(m_frmMdi);
        }
         ~OMSListener()
        {

        }

        /// <summary>
        /// Method which gets triggered whenever OMS sends a response to the client.
        /// Triggered as an interface is implemented.
        /// This function fills the respective datatables by calling methods in OrderStatus class
        /// using the required information goten in the OMS reply
        /// </summary>
        public void OnMessageReceived(OMSDTO omsMessage)
        {
            try
            {
                // Writes the hash code of the delivering thread to the console, showing which
                // thread the messaging layer calls back on.
                System.Console.WriteLine(System.Threading.Thread.CurrentThread.GetHashCode() + "  Application");
                if (!omsMessage.Equals(null))
                {
                    if (omsMessage.getDTOHeader().getMessageType() == 16) //order reply
                    {
                        // A message that carries type 16 but is not an OrderStatusDTO throws
                        // InvalidCastException here, which the outer catch logs, so nothing below
                        // runs for it.
                        OrderStatusDTO objOrderStDTO = (OrderStatusDTO)omsMessage;
                        if (objOrderStDTO != null)
                        {
                            int ProductType = objOrderStDTO.getProductType();
                            int OrderType = objOrderStDTO.getOrderType();
                            // Product type is tested before order type, so an order with an equity
                            // product type and an order type of 21 to 23 goes down this path, not
                            // the one-touch path.
                            if ((ProductType == 17) || (ProductType == 22) || (ProductType == 18) || (ProductType == 19) || (ProductType == 20)) //EQUITY
                            {
                                if (m_OrdStatus != null)
                                {
                                    // When enabled, the booster receives the reply if the order
                                    // status is not 11 or the order type is 34. With the booster
                                    // off, the listener feeds the open order book itself.
                                    if (MdiTrading.m_bEnableBooster && (objOrderStDTO.getOrderStatus() != 11 || OrderType == 34))// Sets the Order Update et to Booster
                                    {
                                        // The booster module later hands replies back through
                                        // Update, which ends in the same QueueInfoProcessor call
                                        // used when the booster is off. With the booster on, a
                                        // status-11 reply whose order type is not 34 reaches
                                        // neither, so the message area shows nothing for it.
                                        MdiTrading.m_FlipBooster.orderStatus.Update((OMSDTO)objOrderStDTO);
                                    }
                                    else if (!MdiTrading.m_bEnableBooster)
                                    {
                                        // Called directly on the messaging callback thread, so the
                                        // message area and net position update before the order
                                        // book is touched.
                                        QueueInfoProcessor(objOrderStDTO);
                                    }
                                    if (ProductType == 20)
                                    {
                                        // Starts at leg 1, so leg 0 of a product-20 order never
                                        // gets its own row; with three legs, legs 1 and 2 are
                                        // posted here and the whole order follows at the end of
                                        // the branch.
                                        for (int i = 1; i < objOrderStDTO.getNoLegs(); i++)
                                        {
                                            OrderStatusDTO omsOrderStatusDTO = new OrderStatusDTO();
                                            OMSMessagingAPI.Messages.Order.SmartPlusOrderLeg legDTO = (SmartPlusOrderLeg)objOrderStDTO.getOrderLeg(i);
                                            // Order-level identity (order ID, order type, trans
                                            // ID, entering user) comes from the parent reply,
                                            // while instrument, quantity, price and status come
                                            // from the leg, so each leg row can be matched back to
                                            // its order.
                                            omsOrderStatusDTO.setOrderID(objOrderStDTO.getOrderID());
                                            omsOrderStatusDTO.setOrderType(objOrderStDTO.getOrderType());
                                            omsOrderStatusDTO.setTransID(objOrderStDTO.getTransID());
                                            omsOrderStatusDTO.setEnteringUserCode(objOrderStDTO.getEnteringUserCode());
                                            omsOrderStatusDTO.setProductType(legDTO.getProductType());
                                            omsOrderStatusDTO.setSubProductType(legDTO.getSubProductType());
                                            omsOrderStatusDTO.setReplyType(objOrderStDTO.getReplyType());
                                            omsOrderStatusDTO.setOrderingUserCode(legDTO.getOrderingUserCode());
                                            omsOrderStatusDTO.setQty(legDTO.getQty());
                                            omsOrderStatusDTO.setSegment(legDTO.getSegment());
                                            omsOrderStatusDTO.setVenueCode(legDTO.getVenueCode());
                                            omsOrderStatusDTO.setSecurityCode(legDTO.getSecurityCode());
                                            omsOrderStatusDTO.setInstrumentType(legDTO.getInstrumentType());
                                            omsOrderStatusDTO.setSeries(legDTO.getSeries());
                                            omsOrderStatusDTO.setStrikePrice(legDTO.getStrikePrice());
                                            omsOrderStatusDTO.setExpirationDate(legDTO.getExpirationDate());
                                            omsOrderStatusDTO.setCallPut(legDTO.getCallPut());
                                            omsOrderStatusDTO.setStyle(legDTO.getStyle());
                                            omsOrderStatusDTO.setVenueScripCode(legDTO.getVenueScripCode());
                                            omsOrderStatusDTO.setPriceCondition(legDTO.getPriceCondition());
                                            omsOrderStatusDTO.setPrice(legDTO.getPrice());
                                            omsOrderStatusDTO.setLmUniqueID(legDTO.getLmUniqueID());
                                            omsOrderStatusDTO.setTriggerPrice(legDTO.getTriggerPrice());
                                            omsOrderStatusDTO.setpriceType(legDTO.getPriceType());
                                            omsOrderStatusDTO.setLegNO(legDTO.getLegNO());
                                            omsOrderStatusDTO.setOrderStatus(legDTO.getOrderStatus());
                                            omsOrderStatusDTO.setBuySell(legDTO.getBuySell());
                                            omsOrderStatusDTO.setAleriTriggerPrice(legDTO.getAleriTriggerPrice());
                                            omsOrderStatusDTO.setEventId(legDTO.getEventId());
                                            omsOrderStatusDTO.setEventType(legDTO.getEventType());
                                            omsOrderStatusDTO.setTriggeredTime(legDTO.getTriggeredTime());
                                            omsOrderStatusDTO.setCondition(legDTO.getCondition());
                                            omsOrderStatusDTO.setGoodTillDate(legDTO.getGoodTillDate());
                                            omsOrderStatusDTO.setLmUniqueID(legDTO.getLmUniqueID());
                                            omsOrderStatusDTO.setTotalLegNo(legDTO.getTotalLegNo());
                                            omsOrderStatusDTO.setOrderSubType(legDTO.getOrderSubType());
                                            // Each leg is posted as a separate OrderStatusDTO,
                                            // built fresh on every pass so that no values carry
                                            // over from the previous leg.
                                            MdiTrading.OrdStatus.UpdateOrderBookInfo(omsOrderStatusDTO);
                                        }
                                    }
                                    else if (ProductType == 19)  //Spread order
                                    {
                                        OrderStatusDTO omsOrderStatusDTO = new OrderStatusDTO();
                                        // A spread order is described by its first leg alone; any
                                        // other legs in the reply are not read.
                                        OMSMessagingAPI.Messages.Order.SmartPlusOrderLeg legDTO = (SmartPlusOrderLeg)objOrderStDTO.getOrderLeg(0);
                                        omsOrderStatusDTO.setOrderID(objOrderStDTO.getOrderID());
                                        omsOrderStatusDTO.setOrderType(objOrderStDTO.getOrderType());
                                        omsOrderStatusDTO.setTransID(objOrderStDTO.getTransID());
                                        omsOrderStatusDTO.setEnteringUserCode(objOrderStDTO.getEnteringUserCode());
                                        omsOrderStatusDTO.setProductType(legDTO.getProductType());
                                        omsOrderStatusDTO.setSubProductType(legDTO.getSubProductType());
                                        omsOrderStatusDTO.setReplyType(objOrderStDTO.getReplyType());
                                        omsOrderStatusDTO.setOrderingUserCode(legDTO.getOrderingUserCode());
                                        omsOrderStatusDTO.setQty(legDTO.getQty());
                                        omsOrderStatusDTO.setSegment(legDTO.getSegment());
                                        omsOrderStatusDTO.setVenueCode(legDTO.getVenueCode());
                                        omsOrderStatusDTO.setSecurityCode(legDTO.getSecurityCode());
                                        omsOrderStatusDTO.setInstrumentType(legDTO.getInstrumentType());
                                        omsOrderStatusDTO.setSeries(legDTO.getSeries());
                                        omsOrderStatusDTO.setStrikePrice(legDTO.getStrikePrice());
                                        omsOrderStatusDTO.setExpirationDate(legDTO.getExpirationDate());
                                        omsOrderStatusDTO.setCallPut(legDTO.getCallPut());
                                        omsOrderStatusDTO.setStyle(legDTO.getStyle());
                                        omsOrderStatusDTO.setVenueScripCode(legDTO.getVenueScripCode());
                                        omsOrderStatusDTO.setPriceCondition(legDTO.getPriceCondition());
                                        omsOrderStatusDTO.setPrice(legDTO.getPrice());
                                        omsOrderStatusDTO.setLmUniqueID(legDTO.getLmUniqueID());
                                        omsOrderStatusDTO.setTriggerPrice(legDTO.getTriggerPrice());
                                        omsOrderStatusDTO.setpriceType(legDTO.getPriceType());
                                        omsOrderStatusDTO.setLegNO(legDTO.getLegNO());
                                        omsOrderStatusDTO.setOrderStatus(legDTO.getOrderStatus());
                                        omsOrderStatusDTO.setBuySell(legDTO.getBuySell());
                                        omsOrderStatusDTO.setAleriTriggerPrice(legDTO.getAleriTriggerPrice());
                                        omsOrderStatusDTO.setEventId(legDTO.getEventId());
                                        omsOrderStatusDTO.setEventType(legDTO.getEventType());
                                        omsOrderStatusDTO.setTriggeredTime(legDTO.getTriggeredTime());
                                        omsOrderStatusDTO.setCondition(legDTO.getCondition());
                                        // Unlike the product-20 path, the good-till date is taken
                                        // from the parent order, not from the leg.
                                        omsOrderStatusDTO.setGoodTillDate(objOrderStDTO.getGoodTillDate());
                                        omsOrderStatusDTO.setLmUniqueID(legDTO.getLmUniqueID());
                                        omsOrderStatusDTO.setTotalLegNo(legDTO.getTotalLegNo());
                                        omsOrderStatusDTO.setOrderSubType(legDTO.getOrderSubType());
                                        MdiTrading.OrdStatus.UpdateOrderBookInfo(omsOrderStatusDTO);
                                        // Returning here skips posting the parent order and every
                                        // status-driven form refresh below, so a spread reply
                                        // never updates the trade summary, position, intraday or
                                        // ticker views.
                                        return;
                                    }
                                    else
                                    {
                                        // For the remaining equity products the loop starts at leg
                                        // 0, and the instrument, quantities and pending-modify
                                        // flag come from the parent order; only the pricing,
                                        // status and event fields come from each leg.
                                        for (int i = 0; i < objOrderStDTO.getNoLegs(); i++)
                                        {
                                            OrderStatusDTO omsOrderStatusDTO = new OrderStatusDTO();
                                            OMSMessagingAPI.Messages.Order.SmartPlusOrderLeg legDTO = (SmartPlusOrderLeg)objOrderStDTO.getOrderLeg(i);
                                            omsOrderStatusDTO.setOrderID(objOrderStDTO.getOrderID());
                                            omsOrderStatusDTO.setOrderType(objOrderStDTO.getOrderType());
                                            omsOrderStatusDTO.setOrderingUserCode(objOrderStDTO.getOrderingUserCode());
                                            omsOrderStatusDTO.setEnteringUserCode(objOrderStDTO.getEnteringUserCode());
                                            omsOrderStatusDTO.setQty(objOrderStDTO.getQty());
                                            omsOrderStatusDTO.setSegment(objOrderStDTO.getSegment());
                                            omsOrderStatusDTO.setVenueCode(objOrderStDTO.getVenueCode());
                                            omsOrderStatusDTO.setSecurityCode(objOrderStDTO.getSecurityCode());
                                            omsOrderStatusDTO.setInstrumentType(objOrderStDTO.getInstrumentType());
                                            omsOrderStatusDTO.setSeries(objOrderStDTO.getSeries());
                                            omsOrderStatusDTO.setStrikePrice(objOrderStDTO.getStrikePrice());
                                            omsOrderStatusDTO.setExpirationDate(objOrderStDTO.getExpirationDate());
                                            omsOrderStatusDTO.setCallPut(objOrderStDTO.getCallPut());
                                            omsOrderStatusDTO.setStyle(objOrderStDTO.getStyle());
                                            omsOrderStatusDTO.setVenueScripCode(objOrderStDTO.getVenueScripCode());
                                            omsOrderStatusDTO.setTransID(objOrderStDTO.getTransID());
                                            omsOrderStatusDTO.setProductType(objOrderStDTO.getProductType());
                                            omsOrderStatusDTO.setExecQty(objOrderStDTO.getExecQty());
                                            omsOrderStatusDTO.setPendingModify(objOrderStDTO.getPendingModify());
                                            omsOrderStatusDTO.setReducedQty(objOrderStDTO.getReducedQty());
                                            omsOrderStatusDTO.setRemainingQty(objOrderStDTO.getRemainingQty());
                                            omsOrderStatusDTO.setGoodTillDate(objOrderStDTO.getGoodTillDate());
                                            omsOrderStatusDTO.setPriceCondition(legDTO.getPriceCondition());
                                            omsOrderStatusDTO.setPrice(legDTO.getPrice());
                                            omsOrderStatusDTO.setLmUniqueID(legDTO.getLmUniqueID());
                                            omsOrderStatusDTO.setTriggerPrice(legDTO.getTriggerPrice());
                                            omsOrderStatusDTO.setpriceType(legDTO.getPriceType());
                                            omsOrderStatusDTO.setLegNO(legDTO.getLegNO());
                                            omsOrderStatusDTO.setOrderStatus(legDTO.getOrderStatus());
                                            omsOrderStatusDTO.setBuySell(legDTO.getBuySell());
                                            omsOrderStatusDTO.setAleriTriggerPrice(legDTO.getAleriTriggerPrice());
                                            omsOrderStatusDTO.setEventId(legDTO.getEventId());
                                            omsOrderStatusDTO.setEventType(legDTO.getEventType());
                                            omsOrderStatusDTO.setTriggeredTime(legDTO.getTriggeredTime());
                                            omsOrderStatusDTO.setCondition(legDTO.getCondition());
                                            omsOrderStatusDTO.setLmUniqueID(legDTO.getLmUniqueID());
                                            omsOrderStatusDTO.setTotalLegNo(legDTO.getTotalLegNo());
                                            omsOrderStatusDTO.setOrderSubType(legDTO.getOrderSubType());

                                            // For reply type 43, a leg row is posted only when the
                                            // leg's own number is 2, whatever its position in the
                                            // list. With legs numbered 1, 2 and 3, one row is
                                            // posted; for any other reply type all three are.
                                            if (objOrderStDTO.getReplyType() == 43)
                                            {
                                                if (omsOrderStatusDTO.getLegNO() == 2)
                                                {
                                                    MdiTrading.OrdStatus.UpdateOrderBookInfo(omsOrderStatusDTO);
                                                }
                                            }
                                            else
                                            {
                                                MdiTrading.OrdStatus.UpdateOrderBookInfo(omsOrderStatusDTO);
                                            }
                                        }
                                    }
                                    // The parent order is posted after its leg rows for product
                                    // types 17, 18, 20 and 22.
                                    MdiTrading.OrdStatus.UpdateOrderBookInfo(objOrderStDTO);
                                }
                            }
                            else if ((OrderType == 21) || (OrderType == 22) || (OrderType == 23))//One Touch
                            {
                                if (m_OneTouchOrd != null)
                                {
                                    // One-touch replies go only to the registered one-touch
                                    // handler, not to the booster, the message area or the order
                                    // book.
                                    m_OneTouchOrd.UpdateOneTchOrd(objOrderStDTO);
                                }
                            }
                            else
                            {
                                if (m_OrdStatus != null)
                                {
                                    // Same booster rule as the equity path, but here the order
                                    // type sent whatever its status is 1.
                                    if (MdiTrading.m_bEnableBooster && ((objOrderStDTO.getOrderStatus() != 11) || (OrderType == 1)))
                                    {
                                        // The second condition tests order type 1, where the
                                        // equity path tests 34.
                                        MdiTrading.m_FlipBooster.orderStatus.Update((OMSDTO)objOrderStDTO);
                                    }
                                    else if (!MdiTrading.m_bEnableBooster)
                                    {
                                        QueueInfoProcessor(objOrderStDTO);
                                    }
                                    // As on the equity path, this update runs whatever the booster
                                    // outcome was, so the order book sees every reply while
                                    // m_OrdStatus is set.
                                    MdiTrading.OrdStatus.UpdateOrderBookInfo(objOrderStDTO);
                                }
                            }
                        }
                    // Runs for every order reply that reaches here, including one-touch replies
                    // and replies dropped above because m_OrdStatus was null; only spread orders
                    // have already returned.
                    if ((objOrderStDTO.getOrderStatus() == 4) || (objOrderStDTO.getOrderStatus() == 5) || (objOrderStDTO.getOrderStatus() == 6))//if ord status is reject or outstanding request  .Add new trade updating form message .
                    {
                         if (m_frmMdi.mnew_trdSummary != null)                        
                        {
                            // Forms are refreshed only while visible, so a hidden form misses
                            // updates that arrive while it is hidden.
                            if (m_frmMdi.mnew_trdSummary.Visible == true)
                            {
                                m_frmMdi.mnew_trdSummary.Refreshform(objOrderStDTO); 
                            }
                        }
                    }

                        //Show Old position Or New Posi
                    if (objOrderStDTO.getOrderStatus() == 4 || objOrderStDTO.getOrderStatus() == 5 || objOrderStDTO.getOrderStatus() == 6 || objOrderStDTO.getOrderStatus() == 7
                        || objOrderStDTO.getOrderStatus() == 3 || objOrderStDTO.getOrderStatus() == 8 || objOrderStDTO.getOrderStatus() == 18)
                    {
                        // The old-style position form is chosen only when the flag is set and that
                        // form exists; if the flag is set but the old form is null, the new-style
                        // form is refreshed instead.
                        if (MdiTrading.IsOldPositionForm == true && m_frmMdi.m_PositonfrmOld != null)
                        {
                            if (m_frmMdi.m_PositonfrmOld.Visible == true)
                            {
                                // This status list matches the enclosing one, so every status that
                                // reaches this point passes.
                                if (objOrderStDTO.getOrderStatus() == 5 || objOrderStDTO.getOrderStatus() == 6 || objOrderStDTO.getOrderStatus() == 7 || objOrderStDTO.getOrderStatus() == 3 || objOrderStDTO.getOrderStatus() == 8 || objOrderStDTO.getOrderStatus() == 18 || objOrderStDTO.getOrderStatus() == 4)
                                {
                                    m_frmMdi.m_PositonfrmOld.Refreshform(objOrderStDTO);
                                }
                            }
                        }
                        else
                        {
                            if (m_frmMdi.m_Positonfrm != null)
                            {
                                if (m_frmMdi.m_Positonfrm.Visible == true)
                                {
                                    if (objOrderStDTO.getOrderStatus() == 5 || objOrderStDTO.getOrderStatus() == 6 || objOrderStDTO.getOrderStatus() == 7 || objOrderStDTO.getOrderStatus() == 3 || objOrderStDTO.getOrderStatus() == 8 || objOrderStDTO.getOrderStatus() == 18 || objOrderStDTO.getOrderStatus() == 4)
                                    {
                                        m_frmMdi.m_Positonfrm.Refreshform(objOrderStDTO);
                                    }
                                }
                            }
                        }

                        // The active workspace keeps its own pair of position forms, picked by the
                        // same rule; one reply can refresh both the main window's copy and the
                        // workspace's copy.
                        if (MdiTrading.IsOldPositionForm == true && MdiTrading.m_ActiveWorkSpc.objpositionformOld != null)
                        {
                            if (MdiTrading.m_ActiveWorkSpc.objpositionformOld.Visible == true)
                            {
                                if (objOrderStDTO.getOrderStatus() == 5 || objOrderStDTO.getOrderStatus() == 6 || objOrderStDTO.getOrderStatus() == 7 || objOrderStDTO.getOrderStatus() == 3 || objOrderStDTO.getOrderStatus() == 8 || objOrderStDTO.getOrderStatus() == 18 || objOrderStDTO.getOrderStatus() == 4)
                                {
                                    MdiTrading.m_ActiveWorkSpc.objpositionformOld.Refreshform(objOrderStDTO);
                                }
                            }
                        }
                        else
                        {
                            if (MdiTrading.m_ActiveWorkSpc.objpositionform != null)
                            {
                                if (MdiTrading.m_ActiveWorkSpc.objpositionform.Visible == true)
                                {
                                    if (objOrderStDTO.getOrderStatus() == 5 || objOrderStDTO.getOrderStatus() == 6 || objOrderStDTO.getOrderStatus() == 7 || objOrderStDTO.getOrderStatus() == 3 || objOrderStDTO.getOrderStatus() == 8 || objOrderStDTO.getOrderStatus() == 18 || objOrderStDTO.getOrderStatus() == 4)
                                    {
                                        MdiTrading.m_ActiveWorkSpc.objpositionform.Refreshform(objOrderStDTO);
                                    }
                                }
                            }
                        }

                        // For IntraDayPosition Form
                        if (m_frmMdi.m_IntradayPosition != null)
                        {
                            // The intraday position form in the main window and the one in the
                            // active workspace are checked independently, so both refresh when
                            // both are open and visible.
                            if (m_frmMdi.m_IntradayPosition.Visible == true)
                            {
                                if (objOrderStDTO.getOrderStatus() == 5 || objOrderStDTO.getOrderStatus() == 6 || objOrderStDTO.getOrderStatus() == 7 || objOrderStDTO.getOrderStatus() == 3 || objOrderStDTO.getOrderStatus() == 8 || objOrderStDTO.getOrderStatus() == 18 || objOrderStDTO.getOrderStatus() == 4)
                                {
                                    m_frmMdi.m_IntradayPosition.Refreshform(objOrderStDTO);
                                }
                            }
                        }

                        // Same status set as above, applied to the workspace copy of the intraday
                        // form.
                        if (MdiTrading.m_ActiveWorkSpc.m_frmIntradayPosition != null)
                        {
                            if (MdiTrading.m_ActiveWorkSpc.m_frmIntradayPosition.Visible == true)
                            {
                                if (objOrderStDTO.getOrderStatus() == 5 || objOrderStDTO.getOrderStatus() == 6 || objOrderStDTO.getOrderStatus() == 7 || objOrderStDTO.getOrderStatus() == 3 || objOrderStDTO.getOrderStatus() == 8 || objOrderStDTO.getOrderStatus() == 18 || objOrderStDTO.getOrderStatus() == 4)
                                {
                                    MdiTrading.m_ActiveWorkSpc.m_frmIntradayPosition.Refreshform(objOrderStDTO);
                                }
                            }
                        }

                        //Trade Booking Ticker Results Updation
                        if ((objOrderStDTO.getOrderStatus() == 4 || objOrderStDTO.getOrderStatus() == 5) && (m_frmMdi.m_TradeFrm != null && m_frmMdi.tradeTickerPanel.Visible == true))
                        {
                            // Only statuses 4 and 5 reach the ticker, and the check is on the
                            // ticker panel's visibility, not on the trade form's.
                            m_frmMdi.m_TradeFrm.AddToTicker(objOrderStDTO);
                        }
                    }
                    }
                else if (omsMessage.getDTOHeader().getMessageType() == 5)   // over riding logout message
                {
                    // The text is read from the base DTO before the cast, so a bad cast still
                    // happens after it and is logged by the outer catch.
                    string logoutMessage = omsMessage.getMessage();
                    LogoutResponseDTO objLogoutResDTO = (LogoutResponseDTO)omsMessage;

                    // Both the login ID and the session key must match the current session, so a
                    // logout aimed at another session of the same user is ignored.
                    if (MdiTrading.UserDetails.m_UserCode.Equals(objLogoutResDTO.getDTOHeader().getLoginID()) && MdiTrading.OmsSesssionKey == objLogoutResDTO.getDTOHeader().getSessionKey())
                    {
                        m_frmMdi.LogOutMsgFrmOMS(logoutMessage);
                    }
                }
                else if (omsMessage.getDTOHeader().getMessageType() == 1)
                {
                    // Type 1 covers general messages such as price range details, handed to the
                    // shared updater built in the constructor.
                    OMSGeneralMessageDTO omsGenMessage = (OMSGeneralMessageDTO)omsMessage;
                    m_GeneralMessageUpdation.UpdateGeneralMessage(omsGenMessage); // updating general messages like PRICE_RANGE_DETAILS & OTHERMESSAGES.

                }
                else if (omsMessage.getDTOHeader().getMessageType() == 90)
                {
                    // Type 90 replies to a client rectification request are shown in the main
                    // window's message area.
                    ClientRectificationStatusDTO objClientRectifiRespDTO = (ClientRectificationStatusDTO)omsMessage;
                    m_frmMdi.m_MdiMsgArea.UpdateClientRectificationRequset(objClientRectifiRespDTO);
                }
                else
                {
                    // Every other message type is read and then left without any action.
                    int messageType = omsMessage.getDTOHeader().getMessageType();
                }
            }
            }
            catch (Exception ex)
            {
                // Every exception in the handler is logged with its message and stack trace and
                // then swallowed, so one bad message does not stop later callbacks.
                MdiTrading.pLogger.WriteLine(LogType.Error, " Error in OnmessageReceived() in OmsListener : Error:" + ex.Message + ", Stacktrace" + ex.StackTrace);
            }
        }
        ////END OF OnMessageReceived METHOD






        /// <summary>
        /// Method which gets triggered whenever the RMS sends a message to the client.
        /// Triggered as an interface is implemented.
        /// </summary>
        public void OnRmsMessageReceived(OMSDTO RmsMessage)
        {
            try
            {

           
             // General messages from the risk server take the same route as type 1 messages from
             // the order server, whether or not a plugin is loaded.
             if (RmsMessage.getDTOHeader().getMessageType() == 1)
                {
                    OMSGeneralMessageDTO omsGenMessage = (OMSGeneralMessageDTO)RmsMessage;
                    m_GeneralMessageUpdation.UpdateGeneralMessage(omsGenMessage);
                }
             else if (Plugin.Global.newPlugin != null)
             {
                 // When the plugin is loaded but its instance is null, the message is neither
                 // forwarded nor shown in the message area.
                 if (Plugin.Global.newPlugin.Instance != null)
                 {
                     // Each of types 67, 69 and 70 is copied field by field from the messaging DTO
                     // into the plugin's own DTO type, along with the message type and the five
                     // misc values, and then passed to the plugin's RMSMessage method.
                     if (RmsMessage.getDTOHeader().getMessageType() == 67)//RMSMARGINLOSSVIOLATION
                     {
                         // A new request object is built for each message, so the plugin never
                         // receives an object that a later message has changed.
                         objMarginLossRequest = new PluginInterface.DTO.MarginLossRequest();
                         MarginLossRequestDTO MaginLossReqDTOobj = (MarginLossRequestDTO)RmsMessage;
                         objMarginLossRequest.setBoClientType(MaginLossReqDTOobj.getBoClientType());
                         objMarginLossRequest.setSegment(MaginLossReqDTOobj.getSegment());
                         objMarginLossRequest.setUserCode(MaginLossReqDTOobj.getUserCode());
                         objMarginLossRequest.setBookedBp(MaginLossReqDTOobj.getBookedBp());
                         objMarginLossRequest.setBp(MaginLossReqDTOobj.getBp());
                         objMarginLossRequest.setBuySell(MaginLossReqDTOobj.getBuySell());
                         objMarginLossRequest.setClientType(MaginLossReqDTOobj.getClientType());
                         objMarginLossRequest.setCompanyID(MaginLossReqDTOobj.getCompanyID());
                         objMarginLossRequest.setLocation(MaginLossReqDTOobj.getLocation());
                         objMarginLossRequest.setMarginType(MaginLossReqDTOobj.getMarginType());
                         objMarginLossRequest.setMtmPercentage(MaginLossReqDTOobj.getMtmPercentage());
                         objMarginLossRequest.setMtmValue(MaginLossReqDTOobj.getMtmValue());
                         objMarginLossRequest.setProductType(MaginLossReqDTOobj.getProductType());
                         objMarginLossRequest.setRegion(MaginLossReqDTOobj.getRegion());
                         objMarginLossRequest.getsetMessageType = RmsMessage.getDTOHeader().getMessageType();

                         objMarginLossRequest.getsetMisc1 = RmsMessage.getMisc1();
                         objMarginLossRequest.getsetMisc2 = RmsMessage.getMisc2();
                         objMarginLossRequest.getsetMisc3 = RmsMessage.getMisc3();
                         objMarginLossRequest.getsetMisc4 = RmsMessage.getMisc4();
                         objMarginLossRequest.getsetMisc5 = RmsMessage.getMisc5();
                         Plugin.Global.newPlugin.Instance.RMSMessage(objMarginLossRequest);
                     

                     }
                     if (RmsMessage.getDTOHeader().getMessageType() == 69)//SQUARE OFF
                     {
                         objSquareOffRequest = new PluginInterface.DTO.SquareOffRequest();
                         SquareOffRequestDTO SquareOffRequestDTOobj = (SquareOffRequestDTO)RmsMessage;
                         objSquareOffRequest.setBoClientType(SquareOffRequestDTOobj.getBoClientType());
                         objSquareOffRequest.setBuySell(SquareOffRequestDTOobj.getBuySell());
                         objSquareOffRequest.setCallPut(SquareOffRequestDTOobj.getCallPut());
                         // The square-off client type is taken from the first misc value, not from
                         // a field of the square-off DTO.
                         objSquareOffRequest.setclientType(RmsMessage.getMisc1());
                         objSquareOffRequest.setEnteringUserCode(SquareOffRequestDTOobj.getEnteringUserCode());
                         objSquareOffRequest.setInstrumentType(SquareOffRequestDTOobj.getInstrumentType());
                         objSquareOffRequest.setLocation(SquareOffRequestDTOobj.getLocation());
                         objSquareOffRequest.setOrderingUserCode(SquareOffRequestDTOobj.getOrderingUserCode());
                         objSquareOffRequest.setProductType(SquareOffRequestDTOobj.getProductType());
                         objSquareOffRequest.setQty(SquareOffRequestDTOobj.getQty());
                         objSquareOffRequest.setRegion(SquareOffRequestDTOobj.getRegion());
                         objSquareOffRequest.setSecurityCode(SquareOffRequestDTOobj.getSecurityCode());
                         objSquareOffRequest.setSegment(SquareOffRequestDTOobj.getSegment());
                         objSquareOffRequest.setStrikePrice(SquareOffRequestDTOobj.getStrikePrice());
                         objSquareOffRequest.setStyle(SquareOffRequestDTOobj.getStyle());
                         objSquareOffRequest.setUserCode(SquareOffRequestDTOobj.getUserCode());
                         objSquareOffRequest.setVenueCode(SquareOffRequestDTOobj.getVenueCode());
                         objSquareOffRequest.setVenueScripCode(SquareOffRequestDTOobj.getVenueScripCode());
                         objSquareOffRequest.getsetMessageType = RmsMessage.getDTOHeader().getMessageType();

                         objSquareOffRequest.getsetMisc1 = RmsMessage.getMisc1();
                         objSquareOffRequest.getsetMisc2 = RmsMessage.getMisc2();
                         objSquareOffRequest.getsetMisc3 = RmsMessage.getMisc3();
                         objSquareOffRequest.getsetMisc4 = RmsMessage.getMisc4();
                         objSquareOffRequest.getsetMisc5 = RmsMessage.getMisc5();
                         Plugin.Global.newPlugin.Instance.RMSMessage(objSquareOffRequest);
                     }
                     // The three type checks are separate ifs, but a message has one type, so at
                     // most one of them forwards anything.
                     if (RmsMessage.getDTOHeader().getMessageType() == 70)//CancelOrderRequest
                     {
                         GenerateCancelOrderRequestDTO GenerateCancelOrderRequestDTOobj = (GenerateCancelOrderRequestDTO)RmsMessage;
                         objGenerateCancelOrderRequest = new PluginInterface.DTO.GenerateCancelOrderRequest();
                         objGenerateCancelOrderRequest.setBoClientType(GenerateCancelOrderRequestDTOobj.getBoClientType());
                         objGenerateCancelOrderRequest.setclientType(GenerateCancelOrderRequestDTOobj.getclientType());
                         objGenerateCancelOrderRequest.setlocation(GenerateCancelOrderRequestDTOobj.getlocation());
                         objGenerateCancelOrderRequest.setOrderID(GenerateCancelOrderRequestDTOobj.getOrderID());
                         objGenerateCancelOrderRequest.setProductType(GenerateCancelOrderRequestDTOobj.getProductType());
                         objGenerateCancelOrderRequest.setQty(GenerateCancelOrderRequestDTOobj.getQty());
                         objGenerateCancelOrderRequest.setregion(GenerateCancelOrderRequestDTOobj.getregion());
                         objGenerateCancelOrderRequest.setSecurityCode(GenerateCancelOrderRequestDTOobj.getSecurityCode());
                         objGenerateCancelOrderRequest.setSegment(GenerateCancelOrderRequestDTOobj.getSegment());
                         objGenerateCancelOrderRequest.setTransID(GenerateCancelOrderRequestDTOobj.getTransID());
                         objGenerateCancelOrderRequest.setUserCode(GenerateCancelOrderRequestDTOobj.getUserCode());
                         objGenerateCancelOrderRequest.setVenueCode(GenerateCancelOrderRequestDTOobj.getVenueCode());
                         objGenerateCancelOrderRequest.setVenueScripCode(GenerateCancelOrderRequestDTOobj.getVenueScripCode());
                         objGenerateCancelOrderRequest.getsetMessageType = RmsMessage.getDTOHeader().getMessageType();


                         objGenerateCancelOrderRequest.getsetMisc1 = RmsMessage.getMisc1();
                         objGenerateCancelOrderRequest.getsetMisc2 = RmsMessage.getMisc2();
                         objGenerateCancelOrderRequest.getsetMisc3 = RmsMessage.getMisc3();
                         objGenerateCancelOrderRequest.getsetMisc4 = RmsMessage.getMisc4();
                         objGenerateCancelOrderRequest.getsetMisc5 = RmsMessage.getMisc5();
                         Plugin.Global.newPlugin.Instance.RMSMessage(objGenerateCancelOrderRequest);
                     }
                 }

             }
             else
             {
                 // Without a plugin, every RMS message other than type 1 is shown in the message
                 // area under the Margin graph type.
                 m_frmMdi.m_MdiMsgArea.UpdateRmsMessages(RmsMessage, "Margin");
             }

            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, " OnRmsMessageReceived Receive mode : " + ex.StackTrace);
            }
        }


        /// <summary>
        /// Method to set datatables to fill in the fuction OnMessageReceived
        /// </summary>
        public void SetOrderStaus(OrderStatus  OrdStatus)
        {
            // Only stored for its null check in OnMessageReceived; calling this with null stops
            // order replies from reaching the booster, message area and order book.
            m_OrdStatus = OrdStatus;
        }
        public void RegisterOneTchOrd(OneTouch.OneTouchOrder OneTchOrd)
        {
            // Until this is called, one-touch replies are dropped.
            m_OneTouchOrd = OneTchOrd;
        }

        /// <summary>
        /// Method to update credit request data table each time credit request is sent and the reply is processed in this function.
        /// </summary>
        public void OnCRMessageReceived(Hashtable crMap)
        {
            try
            {
                // The reply map is delivered only while the credit request form exists; otherwise
                // it is dropped without a log entry.
                if (m_frmMdi.m_CreditReq != null)
                {
                    m_frmMdi.m_CreditReq.SetCreditApprove(crMap);
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged here, not the exception message.
                MdiTrading.pLogger.WriteLine(LogType.Error, " OnCRMessageReceived Receive mode : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Method called from the Booster module
        /// This method updates the message area with vital messages.
        /// </summary>
        /// <param name="objOrderInfo"></param>
        public void Update(OrderStatusDTO objOrderInfo)
        {
            try
            {
                // Leads into the same processing used for order replies when the booster is
                // disabled, so booster and non-booster modes share one display path.
                QueueInfoProcessor(objOrderInfo);
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, ex.Message);
            }
        }

        /// <summary>
        /// Method to update latest update in bottom right most corner of trading window in message area
        /// </summary>
        /// <param name="p_objOrderStatusDTO"></param>
        private void QueueInfoProcessor(object p_objOrderStatusDTO)
        {
            try
            {
               
                    // A non-OrderStatusDTO argument throws InvalidCastException here, which the
                    // outer catch logs by message.
                    OrderStatusDTO objOrderStatusDTO = (OrderStatusDTO)p_objOrderStatusDTO;

                    if (objOrderStatusDTO != null)
                    {
                        try
                        {
                            // The message area is updated first; if that throws, the net position
                            // update below is skipped and the error is logged by the inner catch.
                            MdiTrading.m_UpdateMessageArea.UpdateMessageToMessageArea(objOrderStatusDTO, m_frmMdi);
                            // Net positions per client are kept only for users whose role ID
                            // converts to 50 or more.
                            if (Convert.ToInt32(MdiTrading.UserDetails.GetRoleID()) >= 50)
                            {
                                m_frmMdi.objClientWisePosition.UpdateNetPosition(objOrderStatusDTO);
                            }
                        }
                        catch (Exception ex)
                        {
                            MdiTrading.pLogger.WriteLine(LogType.Error, ex.Message);
                        }

                    }
            }
            catch (ThreadInterruptedException)
            {
                // An interrupt ends processing quietly without logging.
                return;
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, ex.Message);
            }
        }

        public void BPUpdation(Apache.NMS.IMessage message)
        {
            // Acts only when the logged-in user is the one set as the MTM calculating user.
            if (MdiTrading.MTMCalculatingUser == MdiTrading.loginID)
            {
                OrderInfo objOrderInfo = new OrderInfo();
            }
        }
        /// <summary>
        /// A client's credit request for approval: shown in the credit request approval window,
        /// which opens on the first request.
        /// </summary>
        public void OnCRREQMessageReceived(Hashtable crMap)
        {
            // BeginInvoke runs the block asynchronously on the window's UI thread, so this
            // callback returns at once and the form work happens on the thread that owns the
            // controls.
            m_frmMdi.BeginInvoke((System.Windows.Forms.MethodInvoker)delegate
            {
                // The form is built again when it was never built or has been closed, because a
                // closed form is disposed and cannot be shown again.
                if (m_frmMdi.m_CreditRqstAprvl == null || m_frmMdi.m_CreditRqstAprvl.IsDisposed)
                {
                    m_frmMdi.m_CreditRqstAprvl = new frmCreditRqstaprvl(m_frmMdi);
                    // Setting MdiParent makes the approval window a child inside the trading
                    // window.
                    m_frmMdi.m_CreditRqstAprvl.MdiParent = m_frmMdi;
                }
                // The form is shown before the request is passed in, so an existing form is
                // brought up and then given the new map.
                m_frmMdi.m_CreditRqstAprvl.Show();
                m_frmMdi.m_CreditRqstAprvl.SetCreditReq(crMap);
            });
        }

        /// <summary>The order server raised an alert (its serial number): told in the message area.</summary>
        public void OnAlertMessageReceived(string AlertID)
        {
            MsgStruct newMsg = new MsgStruct();
            newMsg.MsgTitle = "Alert";
            newMsg.Msg = "Alert " + AlertID;
            newMsg.MsgColor = System.Drawing.Color.Blue;
            // The time is the server time in 24-hour HH:mm:ss form, not the local clock.
            newMsg.Time = MdiTrading.M_ServerTime.ToString("HH:mm:ss");
            m_frmMdi.SetMdiStatusMsg(newMsg);
        }

        public void OnStatusReceived(bool Status)
        {
            // The connection status flag is passed to the main window to change its status image.
            m_frmMdi.changeImage(Status);
        }
        public void OnUpdatedActiveConnection(int id)
        {
            // The ID of the connection now active is passed to the main window.
            m_frmMdi.setActIds(id);
        }

        public void MarginViolationUPDATION(Apache.NMS.IMessage message)
        {
            try
            {


                // The ActiveMQ message goes to the margin violation form's portfolio update only
                // while that form exists; otherwise it is dropped.
                if (null != m_frmMdi.m_Marginviolation)
                {
                    m_frmMdi.m_Marginviolation.UpdatePortfolio(message);
                }


            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, " OnRmsMessageReceived Receive mode : " + ex.StackTrace);
            }
        }

        public void RMSStatusUpdation(Apache.NMS.IMessage message)
        {
            try
            {


                if (null != m_frmMdi.m_Marginviolation)
                {
                    // Same guard as above, but the form's general ActiveMQ handler receives the
                    // message.
                    m_frmMdi.m_Marginviolation.OnActiveMqMessageReceived(message);
                }


            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, " OnRmsMessageReceived Receive mode : " + ex.StackTrace);
            }
        }
        public void RMSUPDATION(Apache.NMS.IMessage message)
        {
            // Default graph type for the message area.
            string graphType = "Margin";
            try
            {
                // Single quotes in the user code are doubled so the code can sit inside a quoted
                // DataTable.Select expression; for example AB'C becomes 'AB''C'. A missing
                // property becomes an empty string rather than null.
                string userCodeFilter = (message.Properties.GetString("Usercode") ?? "").Replace("'", "''");

                // With no plugin loaded, a message for a user other than the one logged in is
                // shown only if that user is in the client details table.
                if (Plugin.Global.newPlugin == null && MdiTrading.loginID != message.Properties.GetString("Usercode"))
                {
                    // An empty or missing client details table drops the message.
                    if (ClientDetails.ClientDtl != null && ClientDetails.ClientDtl.Rows.Count > 0)
                    {
                        if (ClientDetails.ClientDtl.Select("USERCODE = '" + userCodeFilter + "'").Length <= 0)
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else if (MdiTrading.UserDetails.GetRoleID() >= 20)
                {
                    if (ClientDetails.ClientDtl != null && ClientDetails.ClientDtl.Rows.Count > 0)
                    {
                        if (ClientDetails.ClientDtl.Select("USERCODE = '" + userCodeFilter + "'").Length <= 0)
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }


                }
                // Stays null for any MESSAGETYPE other than the two below, in which case nothing
                // is displayed.
                OMSDTO omsMessage = null;

                if(message.Properties.GetString("MESSAGETYPE")=="MARGINVOILATION" || message.Properties.GetString("MESSAGETYPE") =="SQUAREOFF")
                {
                    // The ActiveMQ properties are turned into the same margin loss DTO that the
                    // order server path uses, so the message area can show both kinds with one
                    // method.
                    MarginLossRequestDTO marginloss = new MarginLossRequestDTO();
                    marginloss.setBoClientType(message.Properties.GetString("BoClientType"));

                    marginloss.setSegment(message.Properties.GetInt("Segment"));
                    marginloss.setUserCode(message.Properties.GetString("Usercode"));
                    marginloss.setBuySell(message.Properties.GetInt("BuySell"));

                    marginloss.setClientType(message.Properties.GetString("CLIENTTYPE"));
                    marginloss.setLocation(message.Properties.GetString("LOCATION"));

                    marginloss.setMtmPercentage(message.Properties.GetDouble("MtmPercentage"));
                    marginloss.setMtmValue(message.Properties.GetDouble("MtmValue"));
                    marginloss.setProductType(message.Properties.GetInt("ProductType"));
                    marginloss.setRegion(message.Properties.GetString("REGION"));


                   
                      // A margin violation is marked with margin type 1 and a square-off with
                      // margin type 2.
                      if (message.Properties.GetString("MESSAGETYPE") == "MARGINVOILATION")
                      {
                        marginloss.setMarginType(1);
                      }
                      else
                      {
                          marginloss.setMarginType(2);
                      }

                    if (message.Properties.GetString("Ty") != null && message.Properties.GetString("Ty") != "")
                    {
                        // The Ty property picks the graph type that the message area shows this
                        // message under.
                        graphType = message.Properties.GetString("Ty");
                    }
                    else
                    {
                        graphType = message.Properties.GetString("Ty");
                    }

                    // The header is built here because an ActiveMQ message has none; its creation
                    // time is the local clock when the message is received.
                    OMSDTOHeader sndTraderOMSDTOHeader = new OMSDTOHeader();
                    sndTraderOMSDTOHeader.setCreationTime(DateTime.Now);
                    sndTraderOMSDTOHeader.setMessageType(MessageTypes.getMessageType(MessageType.RMSMARGINLOSSVIOLATION)); //67
                    marginloss.setDTOHeader(sndTraderOMSDTOHeader);
                    omsMessage = (OMSDTO)marginloss;

                }

                if (omsMessage != null)
                {
                    // The message area is reached directly on the calling thread.
                    m_frmMdi.m_MdiMsgArea.UpdateRmsMessages(omsMessage, graphType);
                }

            }
            catch (Exception ex)
            {
                // Any failure, including a property read that throws, is logged with its stack
                // trace and the message is dropped.
                MdiTrading.pLogger.WriteLine(LogType.Error, " OnRmsMessageReceived Receive mode : " + ex.StackTrace);
            }
        }
    }
}

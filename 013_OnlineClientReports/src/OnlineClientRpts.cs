/*
 * Gives online client report requests one public entry point each: order status, trade summary,
 * order details and user position. Each public method passes its request unchanged to a matching
 * virtual method and returns that method's ReportResponse. In this class every virtual method
 * throws, so a usable report needs a subclass that overrides them. Callers use the public
 * wrappers, and subclasses supply the actual reporting.
 */
using System;
using System.Windows.Forms;
using OMSMessagingAPI.Messages.Report;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using flipBoost.FBLogging;

namespace OnlineClientReports
{
  public class OnlineClientRpts
    {
        /// <summary>
        /// Throws when it is not overridden, so calling OnlineClientOrdStatus on this base class
        /// itself ends in an exception.
        /// </summary>
        public virtual OMSMessagingAPI.Messages.Report.Response.ReportResponse getOnlineClientOrdStatus(OMSMessagingAPI.Messages.Report.Request.OrderBookRequest orderBookRequest)
        {
            throw new System.Exception("The method is not implemented.");
        }    
        public ReportResponse OnlineClientOrdStatus(OrderBookRequest orderBookRequest)
        {
            return getOnlineClientOrdStatus(orderBookRequest);
        }

      public virtual OMSMessagingAPI.Messages.Report.Response.ReportResponse getOnlineClientTrdSummary(OMSMessagingAPI.Messages.Report.Request.TradeSummaryRequest TradeSummaryRequest)
      {
          throw new System.Exception("The method is not implemented.");
      }
       public ReportResponse OnlineClientTrdSummary(TradeSummaryRequest TrdSummaryRequest)
        {
            return getOnlineClientTrdSummary(TrdSummaryRequest);
        }

       public virtual OMSMessagingAPI.Messages.Report.Response.ReportResponse getOnlineClientOrdDetails(OMSMessagingAPI.Messages.Report.Request.OrderDetailsRequest orderDtlRequest)
       {
           throw new System.Exception("The method is not implemented.");
       }
       /// <summary>
       /// Unlike the other wrappers, this public method starts with "get", while the virtual method
       /// it calls is named getOnlineClientOrdDetails.
       /// </summary>
       public ReportResponse getOrderDetails(OrderDetailsRequest orderDtlRequest)
        {
            return getOnlineClientOrdDetails(orderDtlRequest);
        }

       public virtual OMSMessagingAPI.Messages.Report.Response.ReportResponse getUserPosition(OMSMessagingAPI.Messages.Report.Request.UserPositionRequest posRequest)
       {
           throw new System.Exception("The method is not implemented.");
       }
       /// <summary>
       /// The wrapper forwards to getUserPosition, which is the virtual method a subclass overrides
       /// to supply position data.
       /// </summary>
       public ReportResponse OnlineClinetPosition(UserPositionRequest posRequest)
        {
            return getUserPosition(posRequest);
        }
    }
} 

/*
 * Forwards online client report requests for the order book, trade summary, order details and user
 * position to the OMS service held statically on MdiTrading, passing true as the second argument
 * each time. Every override casts the reply to ReportResponse. On any exception it logs the stack
 * trace at Error level through MdiTrading's shared logger and returns null, so callers must treat
 * null as failure. The constructor only stores the form it is given.
 */
using System;
using OnlineClientReports;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages.Report.Request;
using Logging;
namespace Trading
{
    public class OnlineClientTrdRpts: OnlineClientRpts
    {
        private MdiTrading m_frmMdi;
        public OnlineClientTrdRpts(MdiTrading frmMdi) {
            m_frmMdi = frmMdi;
        }
        public override ReportResponse getOnlineClientOrdStatus(OrderBookRequest orderBookRequest) { 
            try {
                // A reply that is not a ReportResponse throws InvalidCastException here, which the
                // catch below turns into a logged null like any service failure.
                return (ReportResponse)MdiTrading.ltOMSService.getOrderBook(orderBookRequest, true);
            } catch (Exception excp) {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error in Onlient Order Status " + excp.StackTrace);
                return null;
            }
        }
        public override ReportResponse getOnlineClientTrdSummary(TradeSummaryRequest TrdSummaryRequest) {
            try {
                return (ReportResponse)MdiTrading.ltOMSService.getTradeSummary(TrdSummaryRequest, true);
            } catch (Exception excp) {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error in Onlient Trade Summary " + excp.StackTrace);
                return null;
            }
        }
        public override ReportResponse getOnlineClientOrdDetails(OrderDetailsRequest orderDtlRequest) {
            try {
                return (ReportResponse)MdiTrading.ltOMSService.getOrderDetails(orderDtlRequest,true);
            } catch (Exception excp) {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error in Onlient Order Log " + excp.StackTrace);
                return null;
            }
        }
        public override ReportResponse getUserPosition(UserPositionRequest posRequest) {
            try {
                return (ReportResponse)MdiTrading.ltOMSService.getUserPosition(posRequest, true);
            } catch (Exception excp) {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error in Onlient Order Log " + excp.StackTrace);
                return null;
            }
        }
    }
}

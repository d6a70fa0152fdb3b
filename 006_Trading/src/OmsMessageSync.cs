/*
 * Fetches messages for a serial-number range from the OMS service, for the cache's order status.
 * Both overrides build the same request from the login ID and session key held in static
 * MdiTrading state, so login must set those first. Both send it through the same getOMSMessages
 * service call and return the response's DTO array.
 */
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Exceptions;
using flipBoost.Cache;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages.Report.Request;
namespace Trading
{
    class OmsMessageSync : flipBoost.Cache.OrderStatus
    {
        /// <summary>
        /// The FromSlNo to ToSlNo range and serialNo go into the request unchanged; no bounds or
        /// null checks are made here.
        /// </summary>
        public override OMSDTO[] getOMSMessages(long FromSlNo, long ToSlNo,string serialNo)
        {             
            try
            {
                OmsMessagesReguest   omsMessagesReguest=new OmsMessagesReguest();
                omsMessagesReguest.setFromSerialNo(FromSlNo);
                omsMessagesReguest.setToSerialNo(ToSlNo);
                omsMessagesReguest.setMisc1(serialNo);
                omsMessagesReguest.setUserCode(MdiTrading.loginID);            
                omsMessagesReguest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                // A response that is not a ReportResponse throws InvalidCastException, which the
                // handler below does not catch.
                ReportResponse reportResponse = (ReportResponse)MdiTrading.ltOMSService.getOMSMessages(omsMessagesReguest);
                return reportResponse.getDtoArray();
            }
            catch (FrontEndException e)
            {
                // Just FrontEndException is logged, then passed on to the caller; other exceptions
                // propagate unlogged.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in OMS message Sync " + e.StackTrace);
                throw e;
            }            
        }
        public override OMSDTO[] getProductConversionMsgs(long FromSlNo, long ToSlNo, string serialNo)
        {            
            try
            {
                OmsMessagesReguest omsMessagesReguest = new OmsMessagesReguest();
                omsMessagesReguest.setFromSerialNo(FromSlNo);
                omsMessagesReguest.setToSerialNo(ToSlNo);
                omsMessagesReguest.setMisc1(serialNo);
                omsMessagesReguest.setUserCode(MdiTrading.loginID);
                // This method name is the one request field that sets this call apart from
                // getOMSMessages.
                omsMessagesReguest.setMethodName(36);                             
                omsMessagesReguest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                ReportResponse reportResponse = (ReportResponse)MdiTrading.ltOMSService.getOMSMessages(omsMessagesReguest);
                return reportResponse.getDtoArray();
            }
            catch (FrontEndException e)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in OMS message Sync " + e.StackTrace);
                throw e;
            }            
        }
    }
}

/*
 * Holds the API's messaging settings in one mutable object: topic names for each kind of request
 * (orders, offline orders, reports, risk, margin, alerts and more), Rendezvous connection
 * parameters, timeouts, flags and the id that chooses the transporter. getInstance hands out one
 * lazily created shared object, while the public constructor also allows separate objects that
 * share nothing with it. Apart from the EAPI request topic, config and the transporter id, every
 * value stays at its type default until a setter is called, so settings must be applied before any
 * code reads them.
 */
using System;

namespace OMSMessagingAPI
{
    public class OMSConfig
    {
        /// <summary>
        /// Shared object returned by getInstance. It is created on the first call and never reset,
        /// so later setter calls change what every holder of it sees.
        /// </summary>
        static OMSConfig instance;

        private bool multiThread;
        private bool encoding;
        private bool isWeb;
        private String providerURL;
        private String intialContextFactory;

        private String serverType;
        /// <summary>
        /// Both timeouts are stored as given, with no unit or range check, and both are 0 until
        /// setTimeout and setRptTimeout are called.
        /// </summary>
        private long timeOut;
        private long rptTimeOut;

        /// <summary>
        /// Topic names are plain strings with no validation; the getter for a topic that was never
        /// set returns null.
        /// </summary>
        private String asReqTopic;
        private String eAPIReqTopic;
        private String feAdminTopic;
        private String newOrdTopic;
        private String modOrdTopic;
        private String cancelOrdTopic;
        private String reportReqTopic;
        private String otrReqTopic;
        private String riskReqTopic;
        private String cliRectTopic;

        //RV Parameters
        private string serviceName;
        /// <summary>
        /// Rendezvous transport settings, read back unchanged. securedDaemon is an int rather than
        /// a bool and starts at 0.
        /// </summary>
        private string networkName;
        private string daemonName;
        private int securedDaemon;

        private String onLineOrderTopic;
        private String onLineQueryTopic;
        private String onGeneralQueryTopic;

        /// <summary>
        /// Starts as an empty string, unlike the other strings, so getConfig returns null only if
        /// setConfig was given null.
        /// </summary>
        private String config = "";
        private String nestedOrdTopic;

        private String productConversionTopic;
        private String productConversionCancelTopic;

        //Offline Order Topics
        private String offlineNewTopic;
        private String offlineMfyTopic;
        private String offlineCanTopic;
        private string rmsRptReqTopic;

        private String genOrdReqTopic;

        private string Margin_Req_Topic;
        private string Alert_Req_Topic;

        /// <summary>
        /// Creates the object on the first call and returns that same object on every later call.
        /// </summary>
        public static OMSConfig getInstance()
        {
            if (instance == null)
            {
                instance = new OMSConfig();
            }
            return instance;
        }

        /// <summary>
        /// Presets only the EAPI request topic to a fixed name, so it is the one topic with a value
        /// before settings are applied; a later setEAPIReqTopic replaces it.
        /// </summary>
        public OMSConfig()
        {
            setEAPIReqTopic("OMS.ADMIN.TADAWUL.REQ");
        }


        public String getConfig()
        {
            return config;
        }
        public void setConfig(String config)
        {
            this.config = config;
        }

        public bool getisWeb()
        {
            return isWeb;
        }

        public void setisWeb(bool isWeb)
        {
            this.isWeb = isWeb;
        }

        public String getAsReqTopic()
        {
            return asReqTopic;
        }

        public void setAsReqTopic(String asReqTopic)
        {
            this.asReqTopic = asReqTopic;
        }

        public String getFeAdminTopic()
        {
            return feAdminTopic;
        }

        public void setFeAdminTopic(String feAdminTopic)
        {
            this.feAdminTopic = feAdminTopic;
        }

        public String getNewOrdTopic()
        {
            return newOrdTopic;
        }

        public void setNewOrdTopic(String newOrdTopic)
        {
            this.newOrdTopic = newOrdTopic;
        }

        public String getModOrdTopic()
        {
            return modOrdTopic;
        }

        public void setModOrdTopic(String modOrdTopic)
        {
            this.modOrdTopic = modOrdTopic;
        }

        public String getCancelOrdTopic()
        {
            return cancelOrdTopic;
        }

        /// <summary>
        /// The parameter starts with a capital letter, so the assignment reaches the field without
        /// this.
        /// </summary>
        public void setCancelOrdTopic(String CancelOrdTopic)
        {
            cancelOrdTopic = CancelOrdTopic;
        }

        public String getReportReqTopic()
        {
            return reportReqTopic;
        }

        public void setReportReqTopic(String reportReqTopic)
        {
            this.reportReqTopic = reportReqTopic;
        }

        public String getOtrReqTopic()
        {
            return otrReqTopic;
        }

        public void setOtrReqTopic(String otrReqTopic)
        {
            this.otrReqTopic = otrReqTopic;
        }

        public String getRiskReqTopic()
        {
            return riskReqTopic;
        }

        public void setRiskReqTopic(String riskReqTopic)
        {
            this.riskReqTopic = riskReqTopic;
        }

        public String getEAPIReqTopic()
        {
            return eAPIReqTopic;
        }

        public void setEAPIReqTopic(String eAPIReqTopic)
        {
            this.eAPIReqTopic = eAPIReqTopic;
        }

        public String getCliRectTopic()
        {
            return cliRectTopic;
        }

        public void setCliRectTopic(String cliRectTopic)
        {
            this.cliRectTopic = cliRectTopic;
        }

        /// <summary>
        /// Boolean getters differ in form: isMultiThread and isEncoding here, getisWeb above. All
        /// three flags default to false.
        /// </summary>
        public bool isMultiThread()
        {
            return multiThread;
        }

        public void setMultiThread(bool multiThread)
        {
            this.multiThread = multiThread;
        }

        public bool isEncoding()
        {
            return encoding;
        }

        public void setEncoding(bool encoding)
        {
            this.encoding = encoding;
        }

        public String getProviderURL()
        {
            return providerURL;
        }

        public void setProviderURL(String providerURL)
        {
            this.providerURL = providerURL;
        }

        public String getIntialContextFactory()
        {
            return intialContextFactory;
        }

        public void setIntialContextFactory(String intialContextFactory)
        {
            this.intialContextFactory = intialContextFactory;
        }

        public String getOnLineOrderTopic()
        {
            return onLineOrderTopic;
        }

        public void setOnLineOrderTopic(String onLineOrderTopic)
        {
            this.onLineOrderTopic = onLineOrderTopic;
        }

        public String getOnLineQueryTopic()
        {
            return onLineQueryTopic;
        }

        public void setOnLineQueryTopic(String onLineQueryTopic)
        {
            this.onLineQueryTopic = onLineQueryTopic;
        }

        public String getOnGeneralQueryTopic()
        {
            return onGeneralQueryTopic;
        }

        public void setOnGeneralQueryTopic(String onGeneralQueryTopic)
        {
            this.onGeneralQueryTopic = onGeneralQueryTopic;
        }

        public String getNestedOrdTopic()
        {
            return nestedOrdTopic;
        }

        public void setNestedOrdTopic(String nestedOrdTopic)
        {
            this.nestedOrdTopic = nestedOrdTopic;
        }

        public void setProductConversionTopic(String productConversionTopic)
        {
            this.productConversionTopic = productConversionTopic;
        }

        public String getProductConversionTopic()
        {
            return productConversionTopic;
        }

        public String getProductConversionCancelTopic()
        {
            return productConversionCancelTopic;
        }

        public void setProductConversionCancelTopic(String productConversionCancelTopic)
        {
            this.productConversionCancelTopic = productConversionCancelTopic;
        }

        /// <summary>
        /// Note the casing: the setters are setTimeout and setRptTimeout, while the getters are
        /// getTimeOut and getRptTimeOut.
        /// </summary>
        public void setTimeout(long timeOut)
        {
            this.timeOut = timeOut;
        }

        public long getTimeOut()
        {
            return timeOut;
        }
        public void setRptTimeout(long rptTimeOut)
        {
            this.rptTimeOut = rptTimeOut;
        }

        public long getRptTimeOut()
        {
            return rptTimeOut;
        }

        /// <summary>
        /// setsServerType, with the extra s, is the only setter for serverType; the value is not
        /// checked.
        /// </summary>
        public void setsServerType(String serverType)
        {
            this.serverType = serverType;
        }

        public String getServerType()
        {
            return serverType;
        }

        public string getServiceName()
        {
            return serviceName;
        }

        public void setServiceName(string serviceName)
        {
            this.serviceName = serviceName;
        }

        public string getNetworkName()
        {
            return networkName;
        }

        public void setNetworkName(string networkName)
        {
            this.networkName = networkName;
        }

        public string getDaemonName()
        {
            return daemonName;
        }

        public void setDaemonName(string daemonName)
        {
            this.daemonName = daemonName;
        }

        public int getSecuredDaemon()
        {
            return securedDaemon;
        }

        public void setSecuredDaemon(int securedDaemon)
        {
            this.securedDaemon = securedDaemon;
        }

        /// <summary>
        /// The offline accessors are named like getNewOfflineOrdTopic, while their fields are
        /// offlineNewTopic, offlineMfyTopic and offlineCanTopic.
        /// </summary>
        public String getNewOfflineOrdTopic()
        {
            return offlineNewTopic;
        }
        public void setNewOfflineOrdTopic(String offlineNewTopic)
        {
            this.offlineNewTopic = offlineNewTopic;
        }

        public String getMfyOfflineOrdTopic()
        {
            return offlineMfyTopic;
        }
        public void setMfyOfflineOrdTopic(String offlineMfyTopic)
        {
            this.offlineMfyTopic = offlineMfyTopic;
        }

        public String getCanOfflineOrdTopic()
        {
            return offlineCanTopic;
        }
        public void setCanOfflineOrdTopic(String offlineCanTopic)
        {
            this.offlineCanTopic = offlineCanTopic;
        }

        public String getRmsRptReqTopic()
        {
            return rmsRptReqTopic;
        }
        public void setRmsRptReqTopic(String rmsRptReqTopic)
        {
            this.rmsRptReqTopic = rmsRptReqTopic;
        }

        public String getGenOrdReqTopic()
        {
            return genOrdReqTopic;
        }

        /// <summary>
        /// The margin and alert topics are stored in Margin_Req_Topic and Alert_Req_Topic. The
        /// parameter names differ from them by the underscores, so no this. is needed.
        /// </summary>
        public void setMarginReqTopic(String MarginReqTopic)
        {
            Margin_Req_Topic = MarginReqTopic;
        }
        public String getMarginReqTopic()
        {
            return Margin_Req_Topic;
        }

        public String getAlertReqTopic()
        {
            return Alert_Req_Topic;
        }
        public void setAlertReqTopic(String AlertReqTopic)
        {
            Alert_Req_Topic = AlertReqTopic;
        }

        public void setGenOrdReqTopic(String genOrdReqTopic)
        {
            this.genOrdReqTopic = genOrdReqTopic;
        }

        /// <summary>
        /// Transporter asked of TransporterFactory; any id but JMS_TRASPORT (1) gives the Rendezvous one.
        /// </summary>
        private int transporteID = 2;
        /// <summary>
        /// Defaults to 2; setTransporteID accepts any int without checking it.
        /// </summary>
        public int getTransporteID() { return transporteID; }
        public void setTransporteID(int transporteID) { this.transporteID = transporteID; }

    }

}

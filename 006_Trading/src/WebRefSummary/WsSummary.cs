// The client of the market summary web service (SOAP 1.1, document/literal, wrapped), with the operations the
// market intelligence screens and FlipGraph call; the service answers at MdiTrading.Flip_WebRefSummary_WsSummary,
// else at the market intelligence web service chosen at login (MdiTrading.m_MIWebService).
namespace Trading.WebRefSummary {
    using System.ComponentModel;
    using System.Threading;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// WsMarketInfo derives from this class and carries the same binding name and namespace, so
    /// both clients build their envelopes alike; a change to this attribute needs the same change
    /// on WsMarketInfo.
    /// </summary>
    [WebServiceBinding(Name="WsSummaryPortBinding", Namespace=WsSummary.NS)]
    public class WsSummary : SoapHttpClientProtocol {

        /// <summary>
        /// A constant rather than a field, because attribute arguments can only take constants. It
        /// sets the namespace of every request wrapper in both clients and of the dynamicWatch
        /// type, so the responses are read only if the service answers in this same namespace.
        /// </summary>
        public const string NS = "http://ws.marketsummary.git.com/";

        /// <summary>
        /// Only the address is set here, so a plain WsSummary keeps the protocol's default time-out
        /// of 100 seconds. WsMarketInfo's constructor runs after this one and lowers its own
        /// instance to 5000 ms.
        /// </summary>
        public WsSummary() {
            // The address is chosen once, when the instance is built, so changing either static
            // later moves only clients created afterwards. IsNullOrEmpty treats null and "" alike:
            // with the override "" the login-chosen service is used, but any other text, even a
            // single space, becomes the Url. WsMarketInfo inherits this choice, since this base
            // constructor runs first.
            this.Url = string.IsNullOrEmpty(MdiTrading.Flip_WebRefSummary_WsSummary) ? MdiTrading.m_MIWebService : MdiTrading.Flip_WebRefSummary_WsSummary;
        }

        /// <summary>
        /// Holds the completion callback for getBulkDealAsync. It is created on the first
        /// asynchronous call and then handed to every later InvokeAsync, so one delegate serves all
        /// calls from this client.
        /// </summary>
        private SendOrPostCallback getBulkDealOperationCompleted;

        /// <summary>
        /// Raised once per getBulkDealAsync call, whether the call succeeds, fails or is cancelled.
        /// The protocol posts the completion through the AsyncOperation it creates for each call,
        /// so a call started on a UI thread raises this event on that thread.
        /// </summary>
        public event getBulkDealCompletedEventHandler getBulkDealCompleted;

        /// <summary>
        /// The empty first argument sends an empty SOAPAction. With the wrapped style, the request
        /// body is a single getBulkDeal element in NS that holds arg0 to arg3 as unqualified
        /// children, and the response's unqualified return elements are gathered into the array.
        /// </summary>
        [SoapDocumentMethod("", RequestNamespace=NS, ResponseNamespace=NS, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form=XmlSchemaForm.Unqualified)]
        public bulkDeal[] getBulkDeal([XmlElement(Form=XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg1, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg2, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg3) {
            // Blocks until the response has been read. Invoke returns the return value followed by
            // any out parameters, and since there are none, element 0 is the deal array. A SOAP
            // fault comes out as SoapException, and a network failure or time-out as WebException;
            // neither is caught here.
            return (bulkDeal[])this.Invoke("getBulkDeal", new object[] {arg0, arg1, arg2, arg3})[0];
        }

        /// <summary>
        /// The userState comes back as e.UserState in the getBulkDealCompleted handler, which lets
        /// one handler tell overlapping calls apart. If it is left at null, every completion
        /// carries null.
        /// </summary>
        public void getBulkDealAsync(string arg0, string arg1, string arg2, string arg3, object userState = null) {
            // Builds the delegate on first use and reuses it afterwards. It targets the private
            // handler below, which turns the raw completion into the typed event.
            if (this.getBulkDealOperationCompleted == null)
                this.getBulkDealOperationCompleted = new SendOrPostCallback(this.OngetBulkDealOperationCompleted);
            // Returns as soon as the request is started. The result reaches the caller only
            // through getBulkDealCompleted, never as a return value.
            this.InvokeAsync("getBulkDeal", new object[] {arg0, arg1, arg2, arg3}, this.getBulkDealOperationCompleted, userState);
        }

        /// <summary>
        /// The argument is the InvokeCompletedEventArgs that the protocol built for the call. When
        /// no handler is attached, the completion is discarded here, and its Error goes with it.
        /// </summary>
        private void OngetBulkDealOperationCompleted(object arg) {
            if (this.getBulkDealCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Results, Error, Cancelled and UserState are copied into the typed arguments.
                // Results is not read here, so the cast to the element type happens only when a
                // handler reads e.Result.
                this.getBulkDealCompleted(this, new getBulkDealCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same lazily built, reused callback as for bulk deals, but serving getBlockDealAsync.
        /// </summary>
        private SendOrPostCallback getBlockDealOperationCompleted;

        public event getBlockDealCompletedEventHandler getBlockDealCompleted;

        [SoapDocumentMethod("", RequestNamespace=NS, ResponseNamespace=NS, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form=XmlSchemaForm.Unqualified)]
        public blockDeal[] getBlockDeal([XmlElement(Form=XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg1, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg2, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg3) {
            // The protocol deserializes element 0 using this method's declared return type, so the
            // cast agrees with the serializer. A null element 0 would pass through the cast
            // unchanged.
            return (blockDeal[])this.Invoke("getBlockDeal", new object[] {arg0, arg1, arg2, arg3})[0];
        }

        /// <summary>
        /// Like getBulkDealAsync and getWsAnalysisAsync, this forwards the caller's userState. The
        /// turnover, support/resistance and other Async methods below always pass null instead.
        /// </summary>
        public void getBlockDealAsync(string arg0, string arg1, string arg2, string arg3, object userState = null) {
            if (this.getBlockDealOperationCompleted == null)
                this.getBlockDealOperationCompleted = new SendOrPostCallback(this.OngetBlockDealOperationCompleted);
            this.InvokeAsync("getBlockDeal", new object[] {arg0, arg1, arg2, arg3}, this.getBlockDealOperationCompleted, userState);
        }

        /// <summary>
        /// Runs through the call's AsyncOperation, so an exception thrown by a handler is raised on
        /// the thread that runs the completion, not back in getBlockDealAsync's caller.
        /// </summary>
        private void OngetBlockDealOperationCompleted(object arg) {
            if (this.getBlockDealCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.getBlockDealCompleted(this, new getBlockDealCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback getTotalTurnOverOperationCompleted;

        /// <summary>
        /// Handlers of this event cannot tell two outstanding getTotalTurnOver calls apart by their
        /// state, because getTotalTurnOverAsync always passes null as userState.
        /// </summary>
        public event getTotalTurnOverCompletedEventHandler getTotalTurnOverCompleted;

        [SoapDocumentMethod("", RequestNamespace=NS, ResponseNamespace=NS, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form=XmlSchemaForm.Unqualified)]
        public totalTurnOver[] getTotalTurnOver([XmlElement(Form=XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg1, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg2, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg3) {
            // The order of the object array must follow the parameter order. The protocol maps
            // array positions onto the declared parameters when it writes the request, so swapping
            // two entries silently swaps the values sent.
            return (totalTurnOver[])this.Invoke("getTotalTurnOver", new object[] {arg0, arg1, arg2, arg3})[0];
        }

        /// <summary>
        /// Has no userState parameter, so InvokeAsync always receives null, and e.UserState is null
        /// in every getTotalTurnOverCompleted handler.
        /// </summary>
        public void getTotalTurnOverAsync(string arg0, string arg1, string arg2, string arg3) {
            if (this.getTotalTurnOverOperationCompleted == null)
                this.getTotalTurnOverOperationCompleted = new SendOrPostCallback(this.OngetTotalTurnOverOperationCompleted);
            this.InvokeAsync("getTotalTurnOver", new object[] {arg0, arg1, arg2, arg3}, this.getTotalTurnOverOperationCompleted, null);
        }

        private void OngetTotalTurnOverOperationCompleted(object arg) {
            if (this.getTotalTurnOverCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.getTotalTurnOverCompleted(this, new getTotalTurnOverCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Callback for the two-argument support/resistance operation, built on the first
        /// getSupportResistenceAsync call.
        /// </summary>
        private SendOrPostCallback getSupportResistenceOperationCompleted;

        public event getSupportResistenceCompletedEventHandler getSupportResistenceCompleted;

        [SoapDocumentMethod("", RequestNamespace=NS, ResponseNamespace=NS, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form=XmlSchemaForm.Unqualified)]
        public supportResistence[] getSupportResistence([XmlElement(Form=XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg1) {
            // Only arg0 and arg1 go out. An argument passed as null is left out of the request,
            // while "" is sent as an empty element, so the two may be answered differently.
            return (supportResistence[])this.Invoke("getSupportResistence", new object[] {arg0, arg1})[0];
        }

        public void getSupportResistenceAsync(string arg0, string arg1) {
            if (this.getSupportResistenceOperationCompleted == null)
                this.getSupportResistenceOperationCompleted = new SendOrPostCallback(this.OngetSupportResistenceOperationCompleted);
            // Passes null as user state, like every Async method here except the bulk deal, block
            // deal and analysis ones.
            this.InvokeAsync("getSupportResistence", new object[] {arg0, arg1}, this.getSupportResistenceOperationCompleted, null);
        }

        private void OngetSupportResistenceOperationCompleted(object arg) {
            // Checks the event once and then invokes it. A handler removed on another thread
            // between the check and the call can still be run.
            if (this.getSupportResistenceCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.getSupportResistenceCompleted(this, new getSupportResistenceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback getCorperateAnnouncementsOperationCompleted;

        public event getCorperateAnnouncementsCompletedEventHandler getCorperateAnnouncementsCompleted;

        /// <summary>
        /// The operation name on the wire is taken from the method name, and the string passed to
        /// Invoke must match this method's name exactly.
        /// </summary>
        [SoapDocumentMethod("", RequestNamespace=NS, ResponseNamespace=NS, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form=XmlSchemaForm.Unqualified)]
        public corperateAnnouncements[] getCorperateAnnouncements([XmlElement(Form=XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg1, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg2, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg3) {
            // Invoke uses the string to find this method's serialization metadata. Renaming the
            // method without the string, or the string without the method, makes the call fail
            // when it is made, not when it is built.
            return (corperateAnnouncements[])this.Invoke("getCorperateAnnouncements", new object[] {arg0, arg1, arg2, arg3})[0];
        }

        /// <summary>
        /// Four strings in, forwarded in the same order as the synchronous method.
        /// </summary>
        public void getCorperateAnnouncementsAsync(string arg0, string arg1, string arg2, string arg3) {
            if (this.getCorperateAnnouncementsOperationCompleted == null)
                this.getCorperateAnnouncementsOperationCompleted = new SendOrPostCallback(this.OngetCorperateAnnouncementsOperationCompleted);
            this.InvokeAsync("getCorperateAnnouncements", new object[] {arg0, arg1, arg2, arg3}, this.getCorperateAnnouncementsOperationCompleted, null);
        }

        private void OngetCorperateAnnouncementsOperationCompleted(object arg) {
            if (this.getCorperateAnnouncementsCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.getCorperateAnnouncementsCompleted(this, new getCorperateAnnouncementsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback getCorpActionOperationCompleted;

        public event getCorpActionCompletedEventHandler getCorpActionCompleted;

        /// <summary>
        /// Unlike its neighbours, this operation takes five arguments.
        /// </summary>
        [SoapDocumentMethod("", RequestNamespace=NS, ResponseNamespace=NS, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form=XmlSchemaForm.Unqualified)]
        public corpAction[] getCorpAction([XmlElement(Form=XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg1, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg2, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg3, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg4) {
            // arg0 to arg4 are written in this order as unqualified elements. Any one left null is
            // omitted from the request rather than sent empty.
            return (corpAction[])this.Invoke("getCorpAction", new object[] {arg0, arg1, arg2, arg3, arg4})[0];
        }

        public void getCorpActionAsync(string arg0, string arg1, string arg2, string arg3, string arg4) {
            if (this.getCorpActionOperationCompleted == null)
                this.getCorpActionOperationCompleted = new SendOrPostCallback(this.OngetCorpActionOperationCompleted);
            // The argument array must list the same five values as the synchronous call, or the
            // request differs between the two paths.
            this.InvokeAsync("getCorpAction", new object[] {arg0, arg1, arg2, arg3, arg4}, this.getCorpActionOperationCompleted, null);
        }

        private void OngetCorpActionOperationCompleted(object arg) {
            if (this.getCorpActionCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.getCorpActionCompleted(this, new getCorpActionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback getWsAnalysisOperationCompleted;

        public event getWsAnalysisCompletedEventHandler getWsAnalysisCompleted;

        /// <summary>
        /// Unlike every other operation in this class, this one returns a single commonObject
        /// rather than an array. The response's return element is therefore read as one object, not
        /// collected into a list.
        /// </summary>
        [SoapDocumentMethod("", RequestNamespace=NS, ResponseNamespace=NS, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form=XmlSchemaForm.Unqualified)]
        public commonObject getWsAnalysis([XmlElement(Form=XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg1, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg2, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg3) {
            // Element 0 is cast to commonObject; a response that carries no return element leaves
            // it null.
            return (commonObject)this.Invoke("getWsAnalysis", new object[] {arg0, arg1, arg2, arg3})[0];
        }

        /// <summary>
        /// Forwards the caller's userState, so a handler can match each analysis result to the
        /// request that asked for it.
        /// </summary>
        public void getWsAnalysisAsync(string arg0, string arg1, string arg2, string arg3, object userState = null) {
            if (this.getWsAnalysisOperationCompleted == null)
                this.getWsAnalysisOperationCompleted = new SendOrPostCallback(this.OngetWsAnalysisOperationCompleted);
            this.InvokeAsync("getWsAnalysis", new object[] {arg0, arg1, arg2, arg3}, this.getWsAnalysisOperationCompleted, userState);
        }

        /// <summary>
        /// The typed arguments expose a commonObject Result, not an array, so handlers must not
        /// index it.
        /// </summary>
        private void OngetWsAnalysisOperationCompleted(object arg) {
            if (this.getWsAnalysisCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.getWsAnalysisCompleted(this, new getWsAnalysisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback getTopNSecuritiesOperationCompleted;

        public event getTopNSecuritiesCompletedEventHandler getTopNSecuritiesCompleted;

        [SoapDocumentMethod("", RequestNamespace=NS, ResponseNamespace=NS, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form=XmlSchemaForm.Unqualified)]
        public topNSecurities[] getTopNSecurities([XmlElement(Form=XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg1, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg2, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg3, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg4, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg5) {
            // Takes six arguments, the most of any operation here. They must stay in parameter
            // order in the array, since positions are mapped onto parameters.
            return (topNSecurities[])this.Invoke("getTopNSecurities", new object[] {arg0, arg1, arg2, arg3, arg4, arg5})[0];
        }

        public void getTopNSecuritiesAsync(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5) {
            if (this.getTopNSecuritiesOperationCompleted == null)
                this.getTopNSecuritiesOperationCompleted = new SendOrPostCallback(this.OngetTopNSecuritiesOperationCompleted);
            // Builds the same six-element array as the synchronous call, with no user state.
            this.InvokeAsync("getTopNSecurities", new object[] {arg0, arg1, arg2, arg3, arg4, arg5}, this.getTopNSecuritiesOperationCompleted, null);
        }

        private void OngetTopNSecuritiesOperationCompleted(object arg) {
            if (this.getTopNSecuritiesCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.getTopNSecuritiesCompleted(this, new getTopNSecuritiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback getMarketCapitalizationOperationCompleted;

        public event getMarketCapitalizationCompletedEventHandler getMarketCapitalizationCompleted;

        [SoapDocumentMethod("", RequestNamespace=NS, ResponseNamespace=NS, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form=XmlSchemaForm.Unqualified)]
        public marketCapitalization[] getMarketCapitalization([XmlElement(Form=XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg1) {
            // Two arguments, as with support/resistance; the array's element type comes from the
            // method's declared return type.
            return (marketCapitalization[])this.Invoke("getMarketCapitalization", new object[] {arg0, arg1})[0];
        }

        public void getMarketCapitalizationAsync(string arg0, string arg1) {
            if (this.getMarketCapitalizationOperationCompleted == null)
                this.getMarketCapitalizationOperationCompleted = new SendOrPostCallback(this.OngetMarketCapitalizationOperationCompleted);
            // Two-argument asynchronous form; its completion arrives through
            // getMarketCapitalizationCompleted with null user state.
            this.InvokeAsync("getMarketCapitalization", new object[] {arg0, arg1}, this.getMarketCapitalizationOperationCompleted, null);
        }

        private void OngetMarketCapitalizationOperationCompleted(object arg) {
            if (this.getMarketCapitalizationCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.getMarketCapitalizationCompleted(this, new getMarketCapitalizationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback getIndexMovementOperationCompleted;

        public event getIndexMovementCompletedEventHandler getIndexMovementCompleted;

        [SoapDocumentMethod("", RequestNamespace=NS, ResponseNamespace=NS, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form=XmlSchemaForm.Unqualified)]
        public indexMovement[] getIndexMovement([XmlElement(Form=XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg1, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg2, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg3) {
            // Blocks the caller until the response arrives or the client's Timeout elapses. On a
            // plain WsSummary, that is the default 100 seconds.
            return (indexMovement[])this.Invoke("getIndexMovement", new object[] {arg0, arg1, arg2, arg3})[0];
        }

        public void getIndexMovementAsync(string arg0, string arg1, string arg2, string arg3) {
            if (this.getIndexMovementOperationCompleted == null)
                this.getIndexMovementOperationCompleted = new SendOrPostCallback(this.OngetIndexMovementOperationCompleted);
            // The asynchronous form does not block, and its own time-out still follows the
            // client's Timeout.
            this.InvokeAsync("getIndexMovement", new object[] {arg0, arg1, arg2, arg3}, this.getIndexMovementOperationCompleted, null);
        }

        private void OngetIndexMovementOperationCompleted(object arg) {
            if (this.getIndexMovementCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.getIndexMovementCompleted(this, new getIndexMovementCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback getCategoryTurnOverOperationCompleted;

        public event getCategoryTurnOverCompletedEventHandler getCategoryTurnOverCompleted;

        [SoapDocumentMethod("", RequestNamespace=NS, ResponseNamespace=NS, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form=XmlSchemaForm.Unqualified)]
        public categoryTurnOver[] getCategoryTurnOver([XmlElement(Form=XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg1, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg2, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg3) {
            // Same four-string pattern. Only the operation string and the cast type differ from
            // getTotalTurnOver.
            return (categoryTurnOver[])this.Invoke("getCategoryTurnOver", new object[] {arg0, arg1, arg2, arg3})[0];
        }

        public void getCategoryTurnOverAsync(string arg0, string arg1, string arg2, string arg3) {
            if (this.getCategoryTurnOverOperationCompleted == null)
                this.getCategoryTurnOverOperationCompleted = new SendOrPostCallback(this.OngetCategoryTurnOverOperationCompleted);
            // As in every Async method here, the callback is built at most once per client
            // instance, however many calls are made.
            this.InvokeAsync("getCategoryTurnOver", new object[] {arg0, arg1, arg2, arg3}, this.getCategoryTurnOverOperationCompleted, null);
        }

        private void OngetCategoryTurnOverOperationCompleted(object arg) {
            if (this.getCategoryTurnOverCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.getCategoryTurnOverCompleted(this, new getCategoryTurnOverCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback getAdvancesDeclinesOperationCompleted;

        public event getAdvancesDeclinesCompletedEventHandler getAdvancesDeclinesCompleted;

        [SoapDocumentMethod("", RequestNamespace=NS, ResponseNamespace=NS, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form=XmlSchemaForm.Unqualified)]
        public advancesDeclines[] getAdvancesDeclines([XmlElement(Form=XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg1, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg2, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg3) {
            // Sends four strings and casts element 0 to the advances/declines array.
            return (advancesDeclines[])this.Invoke("getAdvancesDeclines", new object[] {arg0, arg1, arg2, arg3})[0];
        }

        public void getAdvancesDeclinesAsync(string arg0, string arg1, string arg2, string arg3) {
            if (this.getAdvancesDeclinesOperationCompleted == null)
                this.getAdvancesDeclinesOperationCompleted = new SendOrPostCallback(this.OngetAdvancesDeclinesOperationCompleted);
            this.InvokeAsync("getAdvancesDeclines", new object[] {arg0, arg1, arg2, arg3}, this.getAdvancesDeclinesOperationCompleted, null);
        }

        private void OngetAdvancesDeclinesOperationCompleted(object arg) {
            if (this.getAdvancesDeclinesCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Results passes through untouched; the typed event arguments read element 0 only
                // when Result is accessed.
                this.getAdvancesDeclinesCompleted(this, new getAdvancesDeclinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback getFIITradingOperationCompleted;

        public event getFIITradingCompletedEventHandler getFIITradingCompleted;

        [SoapDocumentMethod("", RequestNamespace=NS, ResponseNamespace=NS, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form=XmlSchemaForm.Unqualified)]
        public fiiTrading[] getFIITrading([XmlElement(Form=XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg1, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg2, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg3) {
            // Like the others, this does not catch the protocol's exceptions, so a fault or
            // time-out reaches the caller directly.
            return (fiiTrading[])this.Invoke("getFIITrading", new object[] {arg0, arg1, arg2, arg3})[0];
        }

        public void getFIITradingAsync(string arg0, string arg1, string arg2, string arg3) {
            if (this.getFIITradingOperationCompleted == null)
                this.getFIITradingOperationCompleted = new SendOrPostCallback(this.OngetFIITradingOperationCompleted);
            // Results reach the caller only through getFIITradingCompleted.
            this.InvokeAsync("getFIITrading", new object[] {arg0, arg1, arg2, arg3}, this.getFIITradingOperationCompleted, null);
        }

        private void OngetFIITradingOperationCompleted(object arg) {
            if (this.getFIITradingCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.getFIITradingCompleted(this, new getFIITradingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback getDynamicWatchOperationCompleted;

        public event getDynamicWatchCompletedEventHandler getDynamicWatchCompleted;

        /// <summary>
        /// The only operation here with a non-string parameter: arg1 is an int.
        /// </summary>
        [SoapDocumentMethod("", RequestNamespace=NS, ResponseNamespace=NS, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form=XmlSchemaForm.Unqualified)]
        public dynamicWatch[] getDynamicWatch([XmlElement(Form=XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form=XmlSchemaForm.Unqualified)] int arg1) {
            // arg1 is boxed into the argument array and written as an integer element, for example
            // 10 as "10". Being a value type, it is always sent, unlike a null string argument,
            // which is omitted.
            return (dynamicWatch[])this.Invoke("getDynamicWatch", new object[] {arg0, arg1})[0];
        }

        public void getDynamicWatchAsync(string arg0, int arg1) {
            if (this.getDynamicWatchOperationCompleted == null)
                this.getDynamicWatchOperationCompleted = new SendOrPostCallback(this.OngetDynamicWatchOperationCompleted);
            // The int is boxed here too, so the asynchronous request carries the same two elements
            // as the synchronous one.
            this.InvokeAsync("getDynamicWatch", new object[] {arg0, arg1}, this.getDynamicWatchOperationCompleted, null);
        }

        private void OngetDynamicWatchOperationCompleted(object arg) {
            if (this.getDynamicWatchCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Its event arguments expose dynamicWatch entries that hold only a security and a
                // venue.
                this.getDynamicWatchCompleted(this, new getDynamicWatchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private SendOrPostCallback getScripEODOperationCompleted;

        public event getScripEODCompletedEventHandler getScripEODCompleted;

        [SoapDocumentMethod("", RequestNamespace=NS, ResponseNamespace=NS, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form=XmlSchemaForm.Unqualified)]
        public scripEOD[] getScripEOD([XmlElement(Form=XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg1, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg2, [XmlElement(Form=XmlSchemaForm.Unqualified)] string arg3) {
            // Element 0 is cast to the scripEOD array.
            return (scripEOD[])this.Invoke("getScripEOD", new object[] {arg0, arg1, arg2, arg3})[0];
        }

        public void getScripEODAsync(string arg0, string arg1, string arg2, string arg3) {
            if (this.getScripEODOperationCompleted == null)
                this.getScripEODOperationCompleted = new SendOrPostCallback(this.OngetScripEODOperationCompleted);
            // Passes null as user state, so overlapping ScripEOD requests cannot be told apart in
            // the handler.
            this.InvokeAsync("getScripEOD", new object[] {arg0, arg1, arg2, arg3}, this.getScripEODOperationCompleted, null);
        }

        private void OngetScripEODOperationCompleted(object arg) {
            if (this.getScripEODCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Last of the per-operation completion handlers. Like the others, it does nothing
                // when no handler is attached.
                this.getScripEODCompleted(this, new getScripEODCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

    /// <summary>
    /// The handler signature for getBulkDealCompleted; sender is the WsSummary instance that
    /// started the call.
    /// </summary>
    public delegate void getBulkDealCompletedEventHandler(object sender, getBulkDealCompletedEventArgs e);

    /// <summary>
    /// Wraps one finished getBulkDeal call. Typed access goes through Result, which checks for
    /// failure before it reads anything.
    /// </summary>
    public class getBulkDealCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// The protocol's output array, holding the return value at index 0; no out parameters
        /// follow, because the operation declares none.
        /// </summary>
        private object[] results;

        internal getBulkDealCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public bulkDeal[] Result {
            get {
                // Throws TargetInvocationException wrapping Error if the call failed, and
                // InvalidOperationException if it was cancelled. A handler should check e.Error
                // and e.Cancelled before reading Result.
                this.RaiseExceptionIfNecessary();
                // Reached only after a successful call, when results came from a completed
                // request, so index 0 is present.
                return (bulkDeal[])this.results[0];
            }
        }
    }

    public delegate void getBlockDealCompletedEventHandler(object sender, getBlockDealCompletedEventArgs e);

    public class getBlockDealCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal getBlockDealCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public blockDeal[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Same guard-then-cast pattern as the bulk deal arguments. Reading Result after a
                // failed call throws rather than returning null.
                return (blockDeal[])this.results[0];
            }
        }
    }

    public delegate void getTotalTurnOverCompletedEventHandler(object sender, getTotalTurnOverCompletedEventArgs e);

    public class getTotalTurnOverCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal getTotalTurnOverCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public totalTurnOver[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The error check precedes the cast, so on failure the handler sees the wrapped
                // error, never a cast error.
                return (totalTurnOver[])this.results[0];
            }
        }
    }

    public delegate void getSupportResistenceCompletedEventHandler(object sender, getSupportResistenceCompletedEventArgs e);

    public class getSupportResistenceCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal getSupportResistenceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public supportResistence[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns the support/resistance array that the serializer built from the
                // response.
                return (supportResistence[])this.results[0];
            }
        }
    }

    public delegate void getCorperateAnnouncementsCompletedEventHandler(object sender, getCorperateAnnouncementsCompletedEventArgs e);

    public class getCorperateAnnouncementsCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal getCorperateAnnouncementsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public corperateAnnouncements[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The cast type matches the one used by the synchronous getCorperateAnnouncements.
                return (corperateAnnouncements[])this.results[0];
            }
        }
    }

    public delegate void getCorpActionCompletedEventHandler(object sender, getCorpActionCompletedEventArgs e);

    public class getCorpActionCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal getCorpActionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public corpAction[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns the array for the five-argument corporate action request.
                return (corpAction[])this.results[0];
            }
        }
    }

    public delegate void getWsAnalysisCompletedEventHandler(object sender, getWsAnalysisCompletedEventArgs e);

    public class getWsAnalysisCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal getWsAnalysisCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// A single commonObject, matching the one non-array operation.
        /// </summary>
        public commonObject Result {
            get {
                this.RaiseExceptionIfNecessary();
                return (commonObject)this.results[0];
            }
        }
    }

    public delegate void getTopNSecuritiesCompletedEventHandler(object sender, getTopNSecuritiesCompletedEventArgs e);

    public class getTopNSecuritiesCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal getTopNSecuritiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public topNSecurities[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Holds the top-N array from the six-argument request.
                return (topNSecurities[])this.results[0];
            }
        }
    }

    public delegate void getMarketCapitalizationCompletedEventHandler(object sender, getMarketCapitalizationCompletedEventArgs e);

    public class getMarketCapitalizationCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal getMarketCapitalizationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public marketCapitalization[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Guarded in the same way; on cancellation this throws InvalidOperationException.
                return (marketCapitalization[])this.results[0];
            }
        }
    }

    public delegate void getIndexMovementCompletedEventHandler(object sender, getIndexMovementCompletedEventArgs e);

    public class getIndexMovementCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal getIndexMovementCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public indexMovement[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns the index movement array once the error check passes.
                return (indexMovement[])this.results[0];
            }
        }
    }

    public delegate void getCategoryTurnOverCompletedEventHandler(object sender, getCategoryTurnOverCompletedEventArgs e);

    public class getCategoryTurnOverCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal getCategoryTurnOverCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public categoryTurnOver[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The category turnover array, read from index 0 of the protocol's output.
                return (categoryTurnOver[])this.results[0];
            }
        }
    }

    public delegate void getAdvancesDeclinesCompletedEventHandler(object sender, getAdvancesDeclinesCompletedEventArgs e);

    public class getAdvancesDeclinesCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal getAdvancesDeclinesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public advancesDeclines[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns the advances/declines array after the failure check.
                return (advancesDeclines[])this.results[0];
            }
        }
    }

    public delegate void getFIITradingCompletedEventHandler(object sender, getFIITradingCompletedEventArgs e);

    public class getFIITradingCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal getFIITradingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public fiiTrading[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The FII trading array, cast only when a handler reads it.
                return (fiiTrading[])this.results[0];
            }
        }
    }

    /// <summary>
    /// Typed completion for getDynamicWatchAsync; OngetDynamicWatchOperationCompleted creates it
    /// with the call's results, error, cancellation flag and user state.
    /// </summary>
    public class getDynamicWatchCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal getDynamicWatchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public dynamicWatch[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns the dynamic watch entries; an empty response gives whatever the
                // serializer produced for no return elements.
                return (dynamicWatch[])this.results[0];
            }
        }
    }

    /// <summary>
    /// The handler signature for getScripEODCompleted; sender is the client that made the call.
    /// </summary>
    public delegate void getScripEODCompletedEventHandler(object sender, getScripEODCompletedEventArgs e);

    public class getScripEODCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal getScripEODCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public scripEOD[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns the end-of-day array after RaiseExceptionIfNecessary has passed.
                return (scripEOD[])this.results[0];
            }
        }
    }

    /// <remarks>Named by a delegate in Reference.CompletedEventHandlers.cs; no screen calls this operation.</remarks>
    public class getClientIpAddressCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Takes no results argument and has no Result property, so a handler can learn only
        /// whether the call finished, failed or was cancelled, plus its user state.
        /// </summary>
        internal getClientIpAddressCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
        }
    }

    /// <remarks>Named by a delegate in Reference.CompletedEventHandlers.cs; no screen calls this operation.</remarks>
    public class getCorpConsolidateCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Built like the class above: only the error, cancellation and user state reach the base
        /// class.
        /// </summary>
        internal getCorpConsolidateCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
        }
    }

    /// <remarks>Named by a delegate in Reference.CompletedEventHandlers.cs; no screen calls this operation.</remarks>
    public class getWorldMarketCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Also has no result payload, even though WsMarketInfo's synchronous getWorldMarket
        /// returns an array.
        /// </summary>
        internal getWorldMarketCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
        }
    }

    /// <remarks>One contract of a dynamic watch: its security and venue.</remarks>
    [XmlType(Namespace=WsSummary.NS)]
    public class dynamicWatch {
        /// <summary>
        /// Unqualified: the security element is expected with no namespace, even though the type
        /// itself sits in NS. If the element is absent from the response, the field stays null.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string security;

        /// <summary>
        /// Read the same way as security; each element is matched by name, not by position in the
        /// response.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string venue;
    }
}

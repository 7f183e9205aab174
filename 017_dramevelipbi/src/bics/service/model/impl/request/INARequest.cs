/*
 * Builds, sends and reads back one InA server request. Each concrete subclass supplies the request
 * body through getRequestJson. postRequest adds the language and client info, lets the listener
 * service rewrite the body, posts it over the richest connection interface available and parses
 * the reply text into a JSON object. The reply then passes through optional performance-prefix
 * stripping, logging, tracing and the listener again, and finally checkForMessages, which records
 * every server message and may throw on the first error. The capabilities are fixed in the
 * constructor from what the connection reports, and getCapabilitiesJson serializes them for
 * subclasses to embed.
 */
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.service.model.impl.request {
    /// <summary>
    /// Subclasses must implement getRequestJson and getType. The overridable hooks let them change
    /// the URL, the result version and row limit, the cancellable ids, how messages are stored and
    /// whether an error message throws.
    /// </summary>
    public abstract class INARequest : java.lang.Object {
        // Has no body; calling it runs this class's static initialization first.
        internal static void pb()
        {
        }

        /// <summary>
        /// Maps the simple class name of a request subclass to its purpose string. It is filled
        /// once by the static constructor, so a subclass not listed there gets a null purpose from
        /// getRequestPurpose.
        /// </summary>
        private static java.util.Map REQUEST_PURPOSE;
        /// <summary>
        /// Capabilities this request declares, built once in the constructor; getCapabilitiesJson
        /// writes them out in insertion order.
        /// </summary>
        internal java.util.List capabilities;
        /// <summary>
        /// Progress of the latest postRequest call; every write inside postRequest happens under
        /// lock(this).
        /// </summary>
        internal INARequest.ExecutionState executionState;
        internal dramevel.ip.bi.bics.service.generic.IHttpConnection httpConnection;
        internal dramevel.ip.bi.@base.application.IApplication currentApplication;
        /// <summary>
        /// Taken from INAListenerService.getInstance in the constructor; postRequest checks it for
        /// null before each use.
        /// </summary>
        private IINAListenerService listenerService;
        /// <summary>
        /// Created through the application's service management with this request passed in;
        /// postRequest skips logging when it is null.
        /// </summary>
        private IINAHttpLoggingService loggingService;
        internal const bool useEncoding = true;

        /// <summary>
        /// Backed by httpConnection; getConnection and postRequest read the connection through this
        /// property.
        /// </summary>
        protected internal dramevel.ip.bi.bics.service.generic.IHttpConnection inaConnection {
            get {
                return httpConnection;
            }
            internal set {
                httpConnection = value;
            }
        }

        protected internal dramevel.ip.bi.@base.application.IApplication application {
            get {
                return currentApplication;
            }
            internal set {
                currentApplication = value;
            }
        }

        static INARequest() {
            REQUEST_PURPOSE = new java.util.HashMap();
            // Keys use getSimpleName because getRequestPurpose receives the runtime class of the
            // instance and matches on that short name.
            REQUEST_PURPOSE.put(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectServiceRequest).TypeHandle).getSimpleName(), "OBJECT_SERVICES");
            REQUEST_PURPOSE.put(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ResultSetRequest).TypeHandle).getSimpleName(), "GET_RESULT_SET");
            // ResultSetRequest and BlendedResultSetRequest share GET_RESULT_SET, so profiling
            // event names and listener calls carry the same purpose for both.
            REQUEST_PURPOSE.put(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BlendedResultSetRequest).TypeHandle).getSimpleName(), "GET_RESULT_SET");
            REQUEST_PURPOSE.put(ikvm.runtime.Util.getClassFromTypeHandle(typeof(CloseRequest).TypeHandle).getSimpleName(), "CLOSE_DATASOURCE");
            REQUEST_PURPOSE.put(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MembersRequest).TypeHandle).getSimpleName(), "GET_MEMBERS");
            REQUEST_PURPOSE.put(ikvm.runtime.Util.getClassFromTypeHandle(typeof(HierarchyLevelRequest).TypeHandle).getSimpleName(), "HIERARCHY_LEVEL");
            REQUEST_PURPOSE.put(ikvm.runtime.Util.getClassFromTypeHandle(typeof(HierarchyMembersRequest).TypeHandle).getSimpleName(), "GET_HIERARCHY_MEMBERS");
            REQUEST_PURPOSE.put(ikvm.runtime.Util.getClassFromTypeHandle(typeof(HierarchyAncestoreNodesRequest).TypeHandle).getSimpleName(), "GET_HIERARCHY_ANCESTOR_NODES");
            REQUEST_PURPOSE.put(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MetaDataRequest).TypeHandle).getSimpleName(), "GET_CUBE_META_DATA");
            REQUEST_PURPOSE.put(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BlendedMetadataRequest).TypeHandle).getSimpleName(), "GET_BLENDED_CUBE_META_DATA");
            REQUEST_PURPOSE.put(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BlendedMembersRequest).TypeHandle).getSimpleName(), "GET_BLENDED_MEMBERS");
            REQUEST_PURPOSE.put(ikvm.runtime.Util.getClassFromTypeHandle(typeof(FormulaCapabilitiesRequest).TypeHandle).getSimpleName(), "FORMULA_CAPABILITIES");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal INARequest(dramevel.ip.bi.bics.service.generic.IHttpConnection inaConnection, dramevel.ip.bi.@base.application.IApplication application) {
            // TMP_SP9 is always declared, and the two optional groups are added only when the
            // connection reports the matching capability. For example, a connection that reports
            // only external value help yields TMP_SP9, EXTERNAL_DIMENSION, EXTERNAL_VALUE_HELP in
            // that order.
            capabilities = new java.util.ArrayList();
            executionState = INARequest.ExecutionState.OPEN;
            capabilities.add(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants.INAServerCapability.TMP_SP9);
            // inaConnection is dereferenced here before it is stored, so a null connection fails
            // during construction.
            if (inaConnection.supportsServerCapability(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants.INAServerCapability.CAPABILITY_SUPPORTS_INA_MODEL_METADATA)) {
                capabilities.add(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants.INAServerCapability.CAPABILITY_SUPPORTS_INA_MODEL_METADATA);
            }
            if (inaConnection.supportsServerCapability(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants.INAServerCapability.CAPABILITY_INA_MODEL_EXTERNAL_VALUE_HELP)) {
                capabilities.add(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants.INAServerCapability.CAPABILITY_INA_MODEL_EXTERNAL_DIMENSION);
                capabilities.add(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants.INAServerCapability.CAPABILITY_INA_MODEL_EXTERNAL_VALUE_HELP);
            }
            this.httpConnection = inaConnection;
            this.currentApplication = application;
            this.listenerService = INAListenerService.getInstance();
            // application is cast to IServiceManagement, so an application that does not implement
            // it fails with a cast exception here.
            this.loggingService = (IINAHttpLoggingService)IINAHttpLoggingService.SERVICE_TYPE.createService((dramevel.ip.bi.@base.application.service.IServiceManagement)application, this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public dramevel.ip.bi.bics.json.api.IJsonObject postRequest() {
            // The caller keeps no reference to this new handler, so it cannot cancel a call made
            // through this overload.
            return postRequest(new dramevel.ip.bi.bics.service.generic.ExecutionCancellationHandler());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        virtual internal void checkForMessages(dramevel.ip.bi.bics.json.api.IJsonObject jsonResponse) {
            if (!jsonResponse.has("Messages"))
                return;
            dramevel.ip.bi.bics.json.api.IJsonArray jsonMessages = (dramevel.ip.bi.bics.json.api.IJsonArray)jsonResponse.get("Messages");
            dramevel.ip.bi.@base.application.message.IMessageManagerBase messageManager = (dramevel.ip.bi.@base.application.message.IMessageManagerBase)application.getMessageManager();
            dramevel.ip.bi.bics.service.model.impl.response.messages.InaMessage firstError = (dramevel.ip.bi.bics.service.model.impl.response.messages.InaMessage)null;

            java.util.Iterator messages = jsonMessages.iterator();
            while (messages.hasNext()) {
                object jinaMsg = messages.next();
                // Each element of the Messages array must be a JSON object, or this cast fails.
                dramevel.ip.bi.bics.json.api.IJsonObject jsonMessage = (dramevel.ip.bi.bics.json.api.IJsonObject)jinaMsg;
                dramevel.ip.bi.bics.service.model.impl.response.messages.InaMessage inaMessage = new dramevel.ip.bi.bics.service.model.impl.response.messages.InaMessage(jsonMessage);
                dramevel.ip.bi.bics.service.connection.ina.logging.INALogger.logInAMessage(application, inaMessage);
                addInAMessageToMessageManager(messageManager, inaMessage);
                // The firstError == null test keeps only the earliest error, even when later ones
                // follow.
                if (inaMessage.getLevel() == dramevel.ip.bi.@base.application.message.Level.ERROR && firstError == null) {
                    firstError = inaMessage;
                }
            }
            if (firstError != null && this.breakOnError()) {
                dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INARuntimeException.fnc();
                throw new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INARuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.application.IApplication).TypeHandle), "0001", new object[] { java.lang.String.valueOf((object)firstError.getShortText()) });
            }
        }

        /// <summary>
        /// Goes into ResultFormat as "Version" followed by this number, so the default produces
        /// Version2.
        /// </summary>
        virtual protected internal int getResultSetVersion() {
            return 2;
        }

        /// <summary>
        /// Sent unchanged as RowTo; the default of -1 is passed through as is.
        /// </summary>
        virtual protected internal int getResultSetRowLimit() {
            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public dramevel.ip.bi.bics.json.api.IJsonObject postRequest(dramevel.ip.bi.bics.service.generic.ExecutionCancellationHandler cancellationHandler) {
            // Resets the state to OPEN, so a request posted again starts its cycle from the
            // beginning.
            lock(this) {
                executionState = INARequest.ExecutionState.OPEN;
            }

            // getRequestJson is called on every post, so the body reflects the subclass state at
            // call time; Language and ClientInfo are then written into the returned object.
            dramevel.ip.bi.bics.json.api.IJsonObject postParam = getRequestJson();
            postParam.put("Language", this.inaConnection.getLanguage());
            // The purpose is null for an unmapped subclass. That null then flows into the listener
            // and the connection, and java.lang.StringBuilder appends it as "null" in the
            // profiling event name.
            string requestPurpose = getRequestPurpose(base.getClass());

            // ClientInfo is sent only when the application has one.
            if (application.getClientInfo() != null) {
                postParam.put("ClientInfo", newJsonFromClientInfo(application.getClientInfo()));
            }
            // The object the listener returns replaces postParam, and only that object is
            // serialized below.
            if (this.listenerService != null) {
                postParam = this.listenerService.beforeServerCall(dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.getInstance(), getConnection(), postParam, requestPurpose);
            }
            string json = postParam.getJSONString();
            // Taken after serialization and before logging. The elapsed time logged in the finally
            // block and the value passed to tracing are both measured from here.
            long start = java.lang.System2.currentTimeMillis();
            if (this.loggingService != null) {
                this.loggingService.logRequest(json, base.getClass().getSimpleName());
            }
            dramevel.ip.bi.@base.application.statistic.IStatisticManagerBase statisticManager = application.getStatisticManager();
            dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent;
            dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticProfilingEvent;
            // Every start and end of a statistic event locks the statistic manager, which is
            // reached through the application rather than owned by this request.
            lock(statisticManager) {
                statisticEvent = statisticManager.startEvent(dramevel.ip.bi.@base.application.statistic.IStatisticManagerBase.REMOTE_PROFILING_EVENT_TYPE);
                statisticProfilingEvent = statisticManager.startProfilingEvent(new java.lang.StringBuilder("InA Http Request: ").append(requestPurpose).ToString());
            }

            // Starts empty, so the finally block can still log a response text if posting throws
            // before anything is assigned.
            string jsonResponse = "";
            try {
                lock(this) {
                    executionState = INARequest.ExecutionState.SEND;
                }

                // The connection is tested against the richer interfaces in a fixed order, and
                // only the first match is used. A connection that is both cancellable and
                // passport-capable takes the cancellable path and sends no passport, session or
                // correlation id.
                if (inaConnection is dramevel.ip.bi.bics.service.generic.IHttpCancellableConnection) {
                    // The callable receives this request, the handler and the ids from
                    // getCancellableInstanceIds, which are empty unless a subclass overrides that
                    // method.
                    java.util.concurrent.Callable cancelCallable = getCancelCallable(cancellationHandler);
                    jsonResponse = ((dramevel.ip.bi.bics.service.generic.IHttpCancellableConnection)inaConnection).postRequest(getUrl(), json, requestPurpose, cancelCallable);
                } else if (inaConnection is dramevel.ip.bi.bics.service.generic.IHttpConnectionDebugWithPassport) {
                    string passport = application.getPassport();
                    string sessionid = application.getSessionId();
                    string correlationid = application.getCorrelationId();
                    jsonResponse = ((dramevel.ip.bi.bics.service.generic.IHttpConnectionDebugWithPassport)inaConnection).postRequest(getUrl(), json, requestPurpose, passport, sessionid, correlationid);
                } else if (inaConnection is dramevel.ip.bi.bics.service.generic.IHttpConnectionDebug) {
                    jsonResponse = ((dramevel.ip.bi.bics.service.generic.IHttpConnectionDebug)inaConnection).postRequest(getUrl(), json, requestPurpose);
                } else {
                    // The plain connection receives only the URL and the body, with no purpose.
                    jsonResponse = this.inaConnection.postRequest(getUrl(), json);
                }

                // A cancelled call returns null while the state is still SEND, and the finally
                // block then skips the debug log.
                if (cancellationHandler.isCancelled()) {
                    return null;
                }

                lock(this) {
                    executionState = INARequest.ExecutionState.EXECUTED;
                }

                lock(statisticManager) {
                    statisticManager.endEvent(statisticProfilingEvent);
                    statisticManager.endEvent(statisticEvent);
                }
            }
            finally {
                // Runs both after a successful post and after an exception thrown by it. The
                // duration is end minus start in milliseconds, so a 250 ms post logs "250"
                // together with the request text and the response text, which may be empty.
                if (!cancellationHandler.isCancelled()) {
                    long executionTime = java.lang.System2.currentTimeMillis();
                    dramevel.ip.bi.bics.service.connection.ina.logging.INALogger.debug(this.application, this.getRequestPurpose(base.getClass()), dramevel.ip.bi.bics.service.connection.ina.logging.INALogger.createHttpReqRespArguments(java.lang.String.valueOf(executionTime - start), json, jsonResponse));
                }
            }

            if (cancellationHandler.isCancelled()) {
                return null;
            }
            dramevel.ip.bi.@base.application.statistic.IStatisticEvent profilingStatisticEvent;
            lock(statisticManager) {
                profilingStatisticEvent = statisticManager.startProfilingEvent("Create JSON object");
            }

            string[] performanceData = (string[])null;
            // With tracing on, text before the earliest of the two searched characters is taken as
            // a comma-separated performance prefix, split into fields and cut off, so only the
            // body after it is parsed. For example, if that character sits at index 20, the first
            // 20 characters are split on commas and the response keeps only the text from index 20
            // on.
            if (this.isInaServerPerformanceTracingEnabled()) {
                int jsonIndex = java.lang.String.instancehelper_indexOf(jsonResponse, 123);
                int arrayIndex = java.lang.String.instancehelper_indexOf(jsonResponse, 91);

                // A result of 0 means the body starts at the very beginning, so there is no
                // prefix. A result of -1 means the character is absent and is mapped to
                // int.MaxValue, so Math.min picks the earliest real start.
                if (jsonIndex < 0) {
                    jsonIndex = 2147483647;
                }

                if (arrayIndex < 0) {
                    arrayIndex = 2147483647;
                }

                int minIndex = java.lang.Math.min(jsonIndex, arrayIndex);
                // In the other cases the response is left untouched and performanceData stays
                // null, so tracing later adds none of the five timing fields.
                if (minIndex > 0 && minIndex != 2147483647) {
                    string performanceDataString = java.lang.String.instancehelper_substring(jsonResponse, 0, minIndex);
                    performanceData = java.lang.String.instancehelper_split(performanceDataString, ",");
                    jsonResponse = java.lang.String.instancehelper_substring(jsonResponse, minIndex);
                }
            }
            dramevel.ip.bi.bics.json.api.IJsonObject jsonResponseObject;
            // A reply that is a top-level array is wrapped as the "result" member of a new object,
            // so both branches give an object to the tracing, listener and message steps.
            if (java.lang.String.instancehelper_startsWith(jsonResponse, "[")) {
                jsonResponseObject = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
                jsonResponseObject.put("result", dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonArray(jsonResponse));
            } else {
                jsonResponseObject = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject(jsonResponse);
            }

            lock(statisticManager) {
                statisticManager.endEvent(profilingStatisticEvent);
            }

            if (this.loggingService != null) {
                // Logs the response text after any performance prefix has been removed.
                this.loggingService.logResponse(jsonResponse);
            }
            // Fixed method and relative-URL strings are passed here, not the value of getUrl().
            this.traceInAServerPerformanceData(jsonResponseObject, performanceData, requestPurpose, "POST", "/sap/bc/ina/service/v2/GetResponse", start);
            if (this.listenerService != null) {
                jsonResponseObject = this.listenerService.afterServerCall(dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.getInstance(), (dramevel.ip.bi.bics.service.generic.IHttpConnection)this.getConnection(), jsonResponseObject, requestPurpose);
            }

            // Messages are checked last, on the object the listener returned, so a listener can
            // change the Messages array before it is recorded or thrown on.
            this.checkForMessages(jsonResponseObject);
            return jsonResponseObject;
        }

        /// <summary>
        /// Called once at the start of every postRequest to build the request body.
        /// </summary>
        internal abstract dramevel.ip.bi.bics.json.api.IJsonObject getRequestJson();

        [MethodImpl(MethodImplOptions.NoInlining)]
        virtual protected internal string getRequestPurpose(java.lang.Class clazz) {
            return (string)REQUEST_PURPOSE.get(clazz.getSimpleName());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private dramevel.ip.bi.bics.json.api.IJsonObject newJsonFromClientInfo(dramevel.ip.bi.@base.service.clientinfo.IClientInfo clientInfo) {
            dramevel.ip.bi.bics.json.api.IJsonObject clientinfo = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
            clientinfo.put("Version", clientInfo.getAppVersion());
            clientinfo.put("Identifier", clientInfo.getAppName());
            if (clientInfo.getComponentName() == null) {
                clientinfo.put("Component", "");
            } else {
                clientinfo.put("Component", clientInfo.getComponentName());
            }
            return clientinfo;
        }

        virtual public dramevel.ip.bi.bics.service.generic.IHttpConnection getConnection() {
            return this.inaConnection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private java.util.concurrent.Callable getCancelCallable(dramevel.ip.bi.bics.service.generic.ExecutionCancellationHandler cancellationHandler) {
            java.util.List idList = getCancellableInstanceIds();
            java.util.concurrent.Callable callable = new CancelCallable(this, idList, cancellationHandler);
            return callable;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        virtual protected internal dramevel.ip.bi.bics.service.generic.RequestUrl getUrl() {
            return dramevel.ip.bi.bics.service.generic.RequestUrl.INAREQUEST;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        virtual internal bool isInaServerPerformanceTracingEnabled() {
            if (this.inaConnection is dramevel.ip.bi.bics.service.generic.IInaServerPerformanceStatistics) {
                dramevel.ip.bi.bics.service.generic.IInaServerPerformanceStatistics httpStatistics = (dramevel.ip.bi.bics.service.generic.IInaServerPerformanceStatistics)this.inaConnection;
                return httpStatistics.serverPerformanceStatisticsEnabled();
            } else {
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        virtual internal void traceInAServerPerformanceData(dramevel.ip.bi.bics.json.api.IJsonObject jsonResponse, string[] performanceData, string requestPurpose, string method, string url, long start) {
            if (this.isInaServerPerformanceTracingEnabled()) {
                dramevel.ip.bi.bics.service.generic.IInaServerPerformanceStatistics httpStatistics = (dramevel.ip.bi.bics.service.generic.IInaServerPerformanceStatistics)this.inaConnection;
                if (jsonResponse.has("PerformanceData")) {
                    dramevel.ip.bi.bics.json.api.IJsonObject performanceObject = (dramevel.ip.bi.bics.json.api.IJsonObject)jsonResponse.get("PerformanceData");
                    performanceObject.put("Method", method);
                    performanceObject.put("Server", this.inaConnection.getServer());
                    performanceObject.put("RelativeUrl", url);
                    performanceObject.put("Purpose", requestPurpose);
                    if (performanceData != null && performanceData.Length == 5) {
                        performanceObject.put("Start", performanceData[0]);
                        performanceObject.put("End", performanceData[1]);
                        performanceObject.put("ResponseCode", performanceData[2]);
                        performanceObject.put("BytesSent", performanceData[3]);
                        performanceObject.put("BytesReceived", performanceData[4]);
                    }
                    httpStatistics.traceServerPerformanceStatistics(performanceObject);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        virtual internal java.util.List getCancellableInstanceIds() {
            return java.util.Collections.emptyList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        virtual protected internal void addInAMessageToMessageManager(dramevel.ip.bi.@base.application.message.IMessageManagerBase messageManager, dramevel.ip.bi.bics.service.model.impl.response.messages.InaMessage inaMessage) {
            lock(messageManager) {
                messageManager.addMessage(inaMessage);
            }
        }

        /// <summary>
        /// With the default of true, checkForMessages throws on the first error message. An
        /// override returning false only records the messages.
        /// </summary>
        virtual internal bool breakOnError() {
            return true;
        }

        internal abstract INARequestType getType();

        [MethodImpl(MethodImplOptions.NoInlining)]
        virtual public dramevel.ip.bi.bics.json.api.IJsonObject getResponseJson() {
            return this.postRequest();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        virtual public dramevel.ip.bi.bics.json.api.IJsonObject getRowAxisFromResponseJson(dramevel.ip.bi.bics.json.api.IJsonObject jsonResponse) {
            if (jsonResponse != null && jsonResponse.has("Grids")) {
                dramevel.ip.bi.bics.json.api.IJsonArray jsonGrids = jsonResponse.getJSONArray("Grids");
                dramevel.ip.bi.bics.json.api.IJsonArray jsonGridAxes = jsonGrids.getJSONObject(0).getJSONArray("Axes");
                dramevel.ip.bi.bics.json.api.IJsonObject jsonRowAxis = jsonGridAxes.getJSONObjectWithEntry("Name", "ROWS");
                if (jsonRowAxis == null) {
                    this.checkForMessages(jsonGrids.getJSONObject(0));
                }
                return jsonRowAxis;
            } else {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        virtual internal dramevel.ip.bi.bics.json.api.IJsonObject getResultSetFeatureRequestJson() {
            dramevel.ip.bi.bics.json.api.IJsonObject getResultSetJson = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
            getResultSetJson.put("ResultEncoding", "None");
            getResultSetJson.put("ResultFormat", new java.lang.StringBuilder("Version").append(getResultSetVersion()).ToString());
            dramevel.ip.bi.bics.json.api.IJsonObject resultSetSubsetDescriptionJson = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
            resultSetSubsetDescriptionJson.put("ColumnFrom", 0);
            resultSetSubsetDescriptionJson.put("ColumnTo", -1);
            resultSetSubsetDescriptionJson.put("RowFrom", 0);
            resultSetSubsetDescriptionJson.put("RowTo", getResultSetRowLimit());
            getResultSetJson.put("SubSetDescription", resultSetSubsetDescriptionJson);
            return getResultSetJson;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal dramevel.ip.bi.bics.json.api.IJsonArray getCapabilitiesJson() {
            // This local array hides the capabilities field; each capability is written by its
            // ToString at the same index it holds in the list.
            dramevel.ip.bi.bics.json.api.IJsonArray capabilities = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonArray();
            for (int i = 0; i < this.capabilities.size(); ++i) {
                capabilities.put(i, ((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants.INAServerCapability)this.capabilities.get(i)).ToString());
            }
            return capabilities;
        }

        /// <summary>
        /// A Java-style enum of four states. The static constructor assigns ordinals in the order
        /// OPEN, SEND, CANCELLED, EXECUTED, so CANCELLED ranks before EXECUTED in any comparison by
        /// ordinal.
        /// </summary>
        public sealed class ExecutionState : java.lang.Enum {
            private static INARequest.ExecutionState openState;
            private static INARequest.ExecutionState sendState;
            private static INARequest.ExecutionState executedState;
            private static INARequest.ExecutionState cancelledState;
            private static INARequest.ExecutionState[] allValues;

            public static INARequest.ExecutionState OPEN {
                get {
                    return openState;
                }
            }

            public static INARequest.ExecutionState SEND {
                get {
                    return sendState;
                }
            }

            public static INARequest.ExecutionState EXECUTED {
                get {
                    return executedState;
                }
            }

            public static INARequest.ExecutionState CANCELLED {
                get {
                    return cancelledState;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private ExecutionState(string name, int ordinal) : base(name, ordinal) {
                GC.KeepAlive((object)this);
            }

            static ExecutionState() {
                openState = new INARequest.ExecutionState("OPEN", 0);
                sendState = new INARequest.ExecutionState("SEND", 1);
                cancelledState = new INARequest.ExecutionState("CANCELLED", 2);
                executedState = new INARequest.ExecutionState("EXECUTED", 3);
                allValues = new INARequest.ExecutionState[] {
                    OPEN,
                    SEND,
                    CANCELLED,
                    EXECUTED
                };
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static INARequest.ExecutionState[] values() {
                // Returns a fresh copy each time, so callers cannot change the shared allValues
                // array.
                INARequest.ExecutionState[] copy = new INARequest.ExecutionState[allValues.Length];
                java.lang.System2.arraycopy(allValues, 0, copy, 0, copy.Length);
                return copy;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static INARequest.ExecutionState valueOf(string s) {
                // Looks a state up by its exact upper-case name as given in the static
                // constructor, using java.lang.Enum.valueOf.
                return (INARequest.ExecutionState)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(INARequest.ExecutionState).TypeHandle), s);
            }
        }
    }
}

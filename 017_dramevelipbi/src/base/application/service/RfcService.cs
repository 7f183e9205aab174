/*
 * Connects an application service to a remote function proxy. It creates the proxy lazily from the
 * system description's connection container, registers itself as the proxy's function listener,
 * and implements the pre- and post-processing hooks for function calls. Before a call,
 * doPreProcessing fills the application-handle and init-version import fields, flushes pending
 * statistic events into the call and opens statistic events. After it, doPostProcessing logs,
 * closes those events, stores the returned application handle and routes returned message rows to
 * the message managers. Both hooks share the proxy, the two open events, the debug level and the
 * statistic manager that setupService reads.
 */
namespace dramevel.ip.bi.@base.application.service {
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using global::java;
    using global::dramevel.ip.bi.@base.application;
    using global::dramevel.ip.bi.@base.application.exceptions;
    using global::dramevel.ip.bi.@base.application.message;
    using global::dramevel.ip.bi.@base.application.service.impl;
    using global::dramevel.ip.bi.@base.application.service.rfcproxy;
    using global::dramevel.ip.bi.@base.application.statistic;
    using global::dramevel.ip.bi.@base.service.connection;
    using global::dramevel.ip.bi.@base.service.formatter;
    using global::dramevel.ip.bi.@base.service.session;
    using global::dramevel.ip.bi.util;
    using global::java.lang;
    using global::java.util;
    
    [Signature("<S::Lcom/sap/ip/bi/base/application/service/ISystemService;>Lcom/sap/ip/bi/base/" +
        "application/service/base/BaseSystemService<TS;>;Lcom/sap/ip/bi/base/application/" +
        "service/IRfcService;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcFunctio" +
        "nListener;")]
    [Implements(new string[] {
        "dramevel.ip.bi.base.application.service.IRfcService",
        "dramevel.ip.bi.base.application.service.rfcproxy.IRfcFunctionListener"})]
    public class RfcService : global::dramevel.ip.bi.@base.application.service.@base.BaseSystemService, IRfcService, ISystemService, IServiceBase, IService, ISessionBoundObject, IRfcFunctionListener {
        
        // Set in setupService from the application; doPreProcessing and doPostProcessing read it
        // without a null check, so both hooks assume setup has already run.
        private IStatisticManagerBase statisticManager;
        
        // Built by getRfcProxyInternal or injected through setRfcProxy; both hooks compare
        // function.getRfcProxy() against it, so statistic events are only tracked for functions of
        // this proxy.
        private IRfcProxy rfcProxy;
        
        // Read from the session anchor in initialization; a value of 0 or less disables debug
        // messages, 1 to 3 choose how much each call logs, and any higher value logs nothing.
        private int debugLevel;
        
        // Opened in doPreProcessing and ended and cleared in doPostProcessing; it is null when the
        // last function of this proxy was excluded by forceStatisticHandling.
        private IStatisticEvent statisticEventDuringRfc;
        
        // Profiling event opened together with the call event; doPostProcessing renames its handle
        // to the function name plus the execution statistic string before ending it.
        private IStatisticEvent statisticEventRfcStatistic;
        
        // Fetched from the application the first time a debug message needs a timestamp, then
        // reused by both hooks.
        private IDateTimeFormatter dateTimeFormatter;
        
        // Static, so it is shared by every instance. It maps each function name to a number
        // assigned in order of first use, starting at 1.
        [Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/Integer;>;")]
        private static global::java.util.Map functionHandleNumbers;
        
        // Written by doPreProcessing into the I_OPTIMIZE_INIT_VERSION import field of any function
        // that declares it.
        protected internal const int INIT_STATE_OPTIMIZATION_VERSION = 5;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/sap/ip/bi/base/application/service/IServiceDescription<*>;Lcom/sap/ip/bi/base/" +
            "application/service/IServiceManagement;Lcom/sap/ip/bi/base/application/IApplicat" +
            "ionBase;Lcom/sap/ip/bi/base/application/service/IServiceResourceDescription;)V")]
        [LineNumberTable(new byte[] {
                30, 107, 113})]
        public override void setupService(global::dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription, global::dramevel.ip.bi.@base.application.service.IServiceManagement serviceManagement, global::dramevel.ip.bi.@base.application.IApplicationBase application, global::dramevel.ip.bi.@base.application.service.IServiceResourceDescription systemDescription) {
            // The statistic manager is taken from the application returned by getApplication, so
            // it is read only after the base setup has run.
            base.setupService(serviceDescription, serviceManagement, application, systemDescription);
            this.statisticManager = this.getApplication().getStatisticManagerBase();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                49, 107, 107, 162, 103, 167, 127, 9, 142, 107, 162, 113, 140})]
        protected internal virtual IRfcProxy getRfcProxyInternal() {
            // Builds the proxy once and then returns the cached one. On a missing system
            // description, or when the factory returns null, it returns null and leaves the field
            // null, so a later call tries again.
            if ((this.rfcProxy == null)) {
                if ((this.getSystemDescription() == null)) {
                    return null;
                }
                IServiceResourceDescription systemDescription = this.getSystemDescription();
                IConnectionContainer connectionContainer = systemDescription.getConnectionContainer();
                bool debugOrProfiling;
                // The proxy is created with statistics enabled only when the session is in debug
                // mode or application profiling is active.
                if (((this.getSessionAnchor().isDebugMode()) 
                            || this.getApplication().isProfilingActive())) {
                    debugOrProfiling = true;
                }
                else {
                    debugOrProfiling = false;
                }
                bool withStatistics = debugOrProfiling;
                this.rfcProxy = RfcProxyFactory.createProxy(connectionContainer, withStatistics, false);
                if ((this.rfcProxy == null)) {
                    return null;
                }
                // Gives the proxy the session anchor and registers this service as its function
                // listener, the role in which doPreProcessing and doPostProcessing are provided.
                this.rfcProxy.setSessionAnchor(this.getSessionAnchor());
                this.rfcProxy.addFunctionListener(this);
            }
            return this.rfcProxy;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(89)]
        public override bool isApplicable() {
            // Applicability means only that a proxy can be obtained. The call also creates the
            // proxy as a side effect, which getRfcProxy and initialization rely on.
            if ((this.getRfcProxyInternal() != null)) {
                return true;
            }
            return false;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                161, 38, 103})]
        internal virtual bool forceStatisticHandling(IRfcFunction function) {
            // Returns false for the four listed statistic and trace function names and true for
            // every other name. doPreProcessing uses this, so calls to those four start no
            // application step, flush no events and open no statistic events.
            string name = function.getName();
            int result;
            if (((("RSBOLAP_BICS_GET_OLAP_STATISTI".Equals(name) || "RSTT_TRACE_BI_PORTAL_RECORD".Equals(name)) 
                            || "RSTT_TRACE_BI_PORTAL_INIT".Equals(name)) 
                            || "RSTT_TRACE_BI_PORTAL_FINISH".Equals(name))) {
                result = 0;
            }
            else {
                result = 1;
            }
            return (result != 0);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                160, 135, 98, 106, 111, 101, 113, 102, 167, 102, 109, 146})]
        private int getFunctionHandleNumber(string functionName) {
            // Handle numbers start at 1, so 0 means that none is assigned yet. For example, the
            // first new name gets size 0 + 1 = 1 and a second distinct name gets 2, while asking
            // again for the first returns 1. On first use the map is created with capacity 128 and
            // the lookup is skipped because it is empty.
            int handleNumber = 0;
            if ((functionHandleNumbers == null)) {
                functionHandleNumbers = new HashMap(128);
            }
            else {
                global::java.lang.Integer storedNumber = ((global::java.lang.Integer)(functionHandleNumbers.get(functionName)));
                if ((storedNumber != null)) {
                    handleNumber = storedNumber.intValue();
                }
            }
            if ((handleNumber == 0)) {
                handleNumber = (functionHandleNumbers.size() + 1);
                functionHandleNumbers.put(functionName, new global::java.lang.Integer(handleNumber));
            }
            return handleNumber;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                160, 234, 102, 98, 98, 133, 122, 102, 120, 101, 104, 102, 118, 226, 
                69, 101, 141, 127, 23, 103, 102, 227, 44, 235, 91, 102, 214, 102, 
                135})]
        private void fillMessages(IRfcTable table) {
            // Rewinds the table so every row is read from the first one, whatever cursor position
            // it had.
            table.beforeFirstRow();
            SystemMessage systemMessage = null;
            AbortMessageRuntimeException abortException = null;
            while (table.nextRow()) {
                // Rows with MSGTY "M" are system messages, and later rows are merged into the
                // current SystemMessage through addMessagePart. When addMessagePart returns a new
                // message, the finished one goes to the system message manager and collection
                // continues in the new one. Any other row becomes an RfcMessage for this service's
                // message manager.
                if ("M".Equals(((IRfcStructure)table).getString("MSGTY"))) {
                    if ((systemMessage == null)) {
                        systemMessage = new SystemMessage(this.getApplication(), this.getSystemDescription().getSystemAlias(), table);
                    }
                    else {
                        SystemMessage nextMessage = systemMessage.addMessagePart(table);
                        if ((nextMessage != null)) {
                            ((IMessageProducer)this.getApplication().getSystemMessageManager()).addMessage(((IMessage)(systemMessage)));
                            systemMessage = nextMessage;
                        }
                    }
                }
                else {
                    RfcMessage rfcMessage = new RfcMessage(this.getApplication(), table);
                    try {
                        ((IMessageProducer)this.getMessageManagerBase()).addMessage(rfcMessage);
                    }
                    catch (AbortMessageRuntimeException ex) {
                        // Only the first abort is kept. The loop goes on, so all remaining rows
                        // are still delivered, and the abort is rethrown only after the pending
                        // system message has been added.
                        if ((abortException == null)) {
                            abortException = ex;
                        }
                    }
                }
            }
            // The last system message is added here because inside the loop a message is only
            // handed over when a following one starts.
            if ((systemMessage != null)) {
                ((IMessageProducer)this.getApplication().getSystemMessageManager()).addMessage(((IMessage)(systemMessage)));
            }
            if ((abortException != null)) {
                throw abortException;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                90, 107, 135})]
        public virtual IRfcProxy getRfcProxy() {
            // Triggers lazy creation through isApplicable; the result can still be null when no
            // proxy could be built.
            if ((this.rfcProxy == null)) {
                this.isApplicable();
            }
            return this.rfcProxy;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                11, 102})]
        public RfcService() {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                24, 104, 111})]
        [global::System.Obsolete()]
        public RfcService(IServiceResourceDescription systemDescription, ISystemServiceDescription serviceDescription, IApplicationBase application) {
            // Runs the full setup, taking the service manager from the application.
            this.setupService(serviceDescription, application.getServiceManager(), application, systemDescription);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                77, 135, 118})]
        public override void initialization() {
            // Creates the proxy early; the debug level is then read from the application's session
            // anchor.
            this.isApplicable();
            this.debugLevel = this.getApplication().getSessionAnchor().getDebugLevel();
        }
        
        // A null argument is ignored, so this setter never clears an existing proxy. Unlike
        // getRfcProxyInternal, it neither sets the session anchor nor registers this service as a
        // listener.
        public virtual void setRfcProxy(IRfcProxy rfc) {
            if ((rfc != null)) {
                this.rfcProxy = rfc;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(162)]
        protected internal virtual bool isMasterSystemService() {
            // Delegates to the system description, which must not be null here.
            return this.getSystemDescription().isMasterSystem();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                122, 103, 102, 112, 119, 102, 172, 112, 236, 70, 113, 172, 108, 113, 
                203, 144, 103, 102, 109, 103, 144, 109, 116, 133, 242, 70, 113, 
                121, 109, 109, 113, 101, 103, 231, 69, 108, 107, 145, 158, 127, 
                73, 133, 127, 79, 133, 103, 127, 116, 224, 69})]
        public virtual void doPreProcessing(IRfcFunction function) {
            // Import fields are only filled when the function declares them.
            IRfcStructure importing = function.getImportingParameters();
            if ((importing != null)) {
                if (importing.hasField("I_APPLICATION_HANDLE")) {
                    // If no remote application name is stored for this system alias, the field
                    // keeps its value; doPostProcessing stores the name from E_APPLICATION_HANDLE.
                    string applicationName = this.getApplication().getRemoteSystemApplicationName(this.getSystemDescription().getSystemAlias());
                    if ((applicationName != null)) {
                        importing.set("I_APPLICATION_HANDLE", applicationName);
                    }
                }
                if (importing.hasField("I_OPTIMIZE_INIT_VERSION")) {
                    importing.set("I_OPTIMIZE_INIT_VERSION", 5);
                }
            }
            // Only functions of this service's own proxy get statistic handling; for other
            // functions both event fields keep their previous values.
            if ((function.getRfcProxy() == this.rfcProxy)) {
                if (this.forceStatisticHandling(function)) {
                    IStatisticApplicationStep applicationStep = this.statisticManager.getApplicationStep();
                    // A new application step starts when none exists or the current one is
                    // finished.
                    if (((applicationStep == null) 
                                || applicationStep.isFinished())) {
                        this.getApplication().startApplicationStep();
                    }
                    if (this.statisticManager.hasEventsForFlush()) {
                        IRfcStructure tables = function.getTablesParameters();
                        if ((tables != null)) {
                            IStatisticService statisticService = this.statisticManager.getService();
                            if ((statisticService != null)) {
                                // Pending events are flushed into the function's
                                // I_T_STATISTIC_INFO table. Without that table, the statistic
                                // service writes them itself via writeEvents(false).
                                if (tables.hasField("I_T_STATISTIC_INFO")) {
                                    global::dramevel.ip.bi.@base.application.statistic.IStatisticEvent[] events = this.statisticManager.flushEvents();
                                    statisticService.writeEvents(events, tables.getTable("I_T_STATISTIC_INFO"));
                                }
                                else {
                                    this.statisticManager.getService().writeEvents(false);
                                }
                            }
                        }
                    }
                    // The call event gets an RFC-typed handle numbered by getFunctionHandleNumber
                    // and named after the function, so repeated calls of one function share the
                    // same number.
                    this.statisticEventDuringRfc = this.startStatisticEvent(IRfcProxy.STATISTIC_EVENT_RFC_CALL);
                    IStatisticHandle handle = this.getStatisticHandle(StatisticHandleType.RFC, this.getFunctionHandleNumber(function.getName()));
                    handle.setObjectName(function.getName());
                    this.statisticEventDuringRfc.setStatisticHandle(handle);
                    this.statisticEventRfcStatistic = this.startProfilingEvent("Rfc statistic");
                }
                else {
                    // Clearing both fields means doPostProcessing ends no event for an excluded
                    // function.
                    this.statisticEventDuringRfc = null;
                    this.statisticEventRfcStatistic = null;
                }
            }
            // Level 1 logs the system alias, the function name and the time. Level 2 adds the
            // function's string form as detail text. Level 3 also appends the stack trace of a
            // newly created Exception, which shows the calling path.
            if ((this.debugLevel > 0)) {
                if ((this.dateTimeFormatter == null)) {
                    this.dateTimeFormatter = this.getApplication().getDateTimeFormatter();
                }
                switch (this.debugLevel) {
                    case 1:
                        this.addDebugMessage(Level.INFO, new StringBuilder().append("Execute function module ").append(this.getSystemDescription().getSystemAlias()).append(": ").append(function.getName()).append(" (").append(this.dateTimeFormatter.format(new Date())).append(")").ToString());
                        break;
                    case 2:
                        this.addDebugMessage(Level.INFO, new StringBuilder().append("Execute function module ").append(this.getSystemDescription().getSystemAlias()).append(": ").append(function.getName()).append(" (").append(this.dateTimeFormatter.format(new Date())).append(") ").ToString(), ((global::java.lang.Object)(function)).ToString());
                        break;
                    case 3:
                        global::java.lang.Exception trace = new global::java.lang.Exception();
                        this.addDebugMessage(Level.INFO, new StringBuilder().append("Execute function module ").append(this.getSystemDescription().getSystemAlias()).append(": ").append(function.getName()).append(" (").append(this.dateTimeFormatter.format(new Date())).append(") ").ToString(), new StringBuilder().append(global::java.lang.String.valueOf(((global::java.lang.Object)(function)).ToString())).append("\n\n").append(ExceptionUtils.convertToString(trace)).ToString());
                        break;
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                160, 157, 108, 107, 145, 158, 127, 73, 133, 127, 79, 133, 102, 127, 
                115, 224, 72, 113, 107, 107, 127, 27, 140, 108, 231, 69, 103, 112, 
                108, 247, 69, 103, 150, 109, 104, 103, 133, 112, 109, 152, 114, 
                168, 176, 141, 103, 233, 69})]
        public virtual void doPostProcessing(IRfcFunction function) {
            global::java.lang.Exception trace;
            // Uses the same three debug levels as doPreProcessing, with "executed" in the message.
            if ((this.debugLevel > 0)) {
                if ((this.dateTimeFormatter == null)) {
                    this.dateTimeFormatter = this.getApplication().getDateTimeFormatter();
                }
                switch (this.debugLevel) {
                    case 1:
                        this.addDebugMessage(Level.INFO, new StringBuilder().append("Function module ").append(this.getSystemDescription().getSystemAlias()).append(": ").append(function.getName()).append(" executed (").append(this.dateTimeFormatter.format(new Date())).append(")").ToString());
                        break;
                    case 2:
                        this.addDebugMessage(Level.INFO, new StringBuilder().append("Function module ").append(this.getSystemDescription().getSystemAlias()).append(": ").append(function.getName()).append(" executed (").append(this.dateTimeFormatter.format(new Date())).append(")").ToString(), ((global::java.lang.Object)(function)).ToString());
                        break;
                    case 3:
                        trace = new global::java.lang.Exception();
                        this.addDebugMessage(Level.INFO, new StringBuilder().append("Function module ").append(this.getSystemDescription().getSystemAlias()).append(": ").append(function.getName()).append(" executed (").append(this.dateTimeFormatter.format(new Date())).append(")").ToString(), new StringBuilder().append(global::java.lang.String.valueOf(((global::java.lang.Object)(function)).ToString())).append("\n\n").append(ExceptionUtils.convertToString(trace)).ToString());
                        break;
                }
            }
            if ((function.getRfcProxy() == this.rfcProxy)) {
                // The statistic event is renamed, for example "FOO: " plus the execution statistic
                // string, and ended first. Then the call event is ended and cleared.
                if ((this.statisticEventDuringRfc != null)) {
                    if ((this.statisticEventRfcStatistic != null)) {
                        this.statisticEventRfcStatistic.getStatisticHandle().setObjectName(new StringBuilder().append(global::java.lang.String.valueOf(function.getName())).append(": ").append(function.getExecutionStatisticString()).ToString());
                        this.endStatisticEvent(this.statisticEventRfcStatistic);
                    }
                    this.endStatisticEvent(this.statisticEventDuringRfc);
                    this.statisticEventDuringRfc = null;
                }
            }
            IRfcStructure exporting = function.getExportingParameters();
            // Stores the returned handle under the system alias, so doPreProcessing can send it in
            // the next call's I_APPLICATION_HANDLE.
            if (exporting.hasField("E_APPLICATION_HANDLE")) {
                string applicationHandle = exporting.getString("E_APPLICATION_HANDLE");
                this.getApplication().setRemoteSystemApplicationName(this.getSystemDescription().getSystemAlias(), applicationHandle);
            }
            IRfcStructure tables = function.getTablesParameters();
            // Returned message rows are turned into messages and the table is then cleared. If
            // fillMessages rethrows an abort, the clear is skipped.
            if (((tables != null) 
                        && tables.hasField("E_T_MESSAGE"))) {
                IRfcTable messages = tables.getTable("E_T_MESSAGE");
                this.fillMessages(messages);
                messages.clear();
            }
            else {
                // Without a message table, a non-empty E_MAX_MESSAGE_TYPE triggers a separate
                // RSBOLAP_BICS_STATISTIC_INFO call through this service's proxy. A null or empty
                // type combined with a function exception instead writes the pending statistic
                // events via writeEvents(false).
                if (exporting.hasField("E_MAX_MESSAGE_TYPE")) {
                    string maxMessageType = exporting.getString("E_MAX_MESSAGE_TYPE");
                    if (((maxMessageType != null) 
                                && maxMessageType.Equals("") == false)) {
                        IRfcFunction statisticFunction = this.getRfcProxy().createFunctionWithoutGracefulFailure("RSBOLAP_BICS_STATISTIC_INFO");
                        statisticFunction.execute();
                    }
                    else {
                        if ((function.getException() != null)) {
                            IStatisticService statisticService = this.statisticManager.getService();
                            if ((statisticService != null)) {
                                statisticService.writeEvents(false);
                            }
                        }
                    }
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                161, 23, 107, 140, 102})]
        public override void destroy() {
            // Detaches this service from the proxy's listeners before the base cleanup; the proxy
            // field itself keeps its value.
            if ((this.rfcProxy != null)) {
                this.rfcProxy.removeFunctionListener(this);
            }
            base.destroy();
        }
        
        public override bool isShareable() {
            // Each instance holds its own proxy and per-call statistic state, so it reports that
            // it is not shareable.
            return false;
        }
        
        [HideFromJava]
        IApplication IService.getApplication() {
            // Explicit interface member that casts the inherited getApplication result to
            // IApplication.
            return ((IApplication)(this.getApplication()));
        }
    }
}

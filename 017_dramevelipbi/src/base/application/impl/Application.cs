/*
 * Runs one application session as a service: it builds properties, settings, a per-application
 * service manager and the service and cache bags when it is set up, wraps each request in a
 * statistics step, and answers property lookups from a master system service or from built-in
 * defaults. Every set-up instance is kept in a static set, and all access to that set locks on the
 * set itself, so getAllApplications and destroyAllApplications can reach every live application.
 * setupService must run first, because nearly every getter forwards to the ApplicationSettings or
 * ServiceManagement objects it creates; initialization then opens the settings, starts the first
 * step and checks memory. startApplicationStep and endApplicationStep share
 * statisticStepStartEvent, which is non-null while a step is open. destroy nulls the shared
 * collaborators, after which isAlive reports false and the settings-backed getters have nothing to
 * forward to.
 */
namespace dramevel.ip.bi.@base.application.impl {
    using java;
    using java.lang;
    using java.util;
    using cg = dramevel.ip.bi.@base.application.service;
    using System.Runtime.CompilerServices;

    using dramevel.ip.bi.@base.application.bag;
    using dramevel.ip.bi.@base.application.environment;
    using dramevel.ip.bi.@base.application.environment.impl;
    using dramevel.ip.bi.@base.application.message;
    using dramevel.ip.bi.@base.application.message.impl;
    using dramevel.ip.bi.@base.application.service;
    using cisc = dramevel.ip.bi.@base.application.service.@base;
    using dramevel.ip.bi.@base.application.statistic;
    using dramevel.ip.bi.@base.application.service.@base;
    using dramevel.ip.bi.@base.bundle;
    using dramevel.ip.bi.@base.exception;
    using dramevel.ip.bi.@base.service.cache;
    using dramevel.ip.bi.@base.service.connection;
    using dramevel.ip.bi.@base.service.formatter;
    using dramevel.ip.bi.@base.service.localization;
    using dramevel.ip.bi.@base.service.logging;
    using dramevel.ip.bi.@base.service.memory;
    using dramevel.ip.bi.@base.service.objectfactory;
    using dramevel.ip.bi.@base.service.session;
    using dramevel.ip.bi.@base.service.xml;
    using dramevel.ip.bi.@base.rsadmin;
    using dramevel.ip.bi.util;
    using dramevel.ip.bi.util.memory;

    using ikvm.runtime;
    
    [global::IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.base.application.IApplicationBase", "dramevel.ip.bi.base.application.environment.IPropertiesProvider"})][global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/service/base/BaseServiceAlpha<Lcom/sap/ip/bi/base/application/IApplication;>;Lcom/sap/ip/bi/base/application/IApplicationBase;Lcom/sap/ip/bi/base/application/environment/IPropertiesProvider;")]
    public sealed class Application : cisc.BaseServiceAlpha, IApplicationBase, dramevel.ip.bi.@base.application.environment.IPropertiesProvider {
        #region Fields
        
        // Statistic event types created once in the static constructor with fixed ids under the
        // APPLICATION handle type; APPLICATION_STEP wraps each application step.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        internal static StatisticEventType APPLICATION_STEP;
        
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        internal static StatisticEventType APPLICATION_INIT;
        
        // The four memory-status types are chosen by the commitMemoryTag passed to
        // endApplicationStep: tag 1 selects BEFORE, 2 AFTER_EXTERNAL, 3 AFTER_INTERNAL and 4
        // NOT_ENOUGH_MEMORY.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        internal static StatisticEventType APPLICATION_MEMORY_STATUS_BEFORE;
        
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        internal static StatisticEventType APPLICATION_MEMORY_STATUS_AFTER_EXTERNAL;
        
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        internal static StatisticEventType APPLICATION_MEMORY_STATUS_AFTER_INTERNAL;
        
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        internal static StatisticEventType APPLICATION_MEMORY_STATUS_NOT_ENOUGH_MEMORY;
        
        // Registry of applications that have passed setupService and not yet been removed by
        // destroy; it is a plain HashSet shared across threads, so every read and write locks on
        // this set.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)][global::IKVM.Attributes.Signature("Ljava/util/Set<Lcom/sap/ip/bi/base/application/IApplicationBase;>;")]
        private static Set instances;
        
        // Remote application names keyed by system alias; a null alias is stored under the
        // empty-string key.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private Properties remoteApplicationName;
        
        // Source for getNewId; it starts at 1 and is post-incremented, so the ids handed out are
        // 1, 2, 3 and so on for the life of the application.
        private int idCounter;
        
        // Cached result of getMasterSystemService; stays null when no master system alias is set.
        private IMasterSystemSettingsService masterSystemSettingsService;
        
        // Construction time, returned unchanged for the creation-time property and printed by
        // ToString.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private Date creationDate;
        
        // Never thrown; it is created only so that its stack trace records where this application
        // was constructed, which ToString prints.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private Exception creationException;
        
        // Event of the currently open step; non-null from startApplicationStep until
        // endApplicationStep ends it, and both methods use it to tell whether a step is open.
        private IStatisticEvent statisticStepStartEvent;
        
        // Nesting depth of preparation mode; isInPreparationMode is true only while it is above
        // zero.
        private int preparationModeActiveCounter;
        
        // Set at the very start of destroy and never reset, so isAlive turns false while teardown
        // is still running and also if teardown returns early.
        private bool destroyInProcess;
        
        // Collaborators created in setupService; all of them except propertiesAccess are nulled
        // again in destroy.
        private IPropertiesAccess propertiesAccess;
        
        private ApplicationSettings applicationSettings;
        
        private IServiceManagementInternal serviceManagement;
        
        private IServiceBag serviceBag;
        
        private IApplicationCacheBag cacheBag;
        
        // Union of the description's RS admin parameters and those registered with the object
        // factory; because it is a set, a parameter present in both sources is held once.
        [global::IKVM.Attributes.Signature("Ljava/util/Set<Lcom/sap/ip/bi/base/rsadmin/RSAdminParameter;>;")]
        private Set rsAdminParameters;
        
        // Created lazily by registerDestroyCallback; stays null when no callback was registered,
        // and destroy checks for that.
        [global::IKVM.Attributes.Signature("Ljava/util/Set<Lcom/sap/ip/bi/base/application/IApplicationDestroyCallback;>;")]
        private Set registeredApplicationDestroyCallbacks;
        
        // Created lazily by getMessageManagerBase and nulled by destroy.
        private IMessageManagerBase messageManager;
        
        // Re-entrancy guard for startApplicationStep; while it is true, nested calls return at
        // once.
        private bool inStepStartPhase;
        
        // Works together with the next flag in getMasterSystemService: this one records that the
        // lookup has run, even when it produced null, and isInMasterSystemServiceGetter blocks
        // recursion while the service is being created.
        private bool masterSystemSettingsServiceSet;
        
        private bool isInMasterSystemServiceGetter;
        
        private IApplicationController applicationController;
        
        // The passport and correlation id are plain values kept for callers through their getters
        // and setters; no other member of this class reads them.
        private string passport;
        
        private string correlationId;
        
        private dramevel.ip.bi.@base.service.clientinfo.IClientInfo clientInfo;
        #endregion
        
        #region Methods

        #region Application Static Methods

        // Returns a snapshot of the registered applications taken under the registry lock; because
        // it is a fresh array, callers can iterate over it while other code adds to or removes
        // from the registry. The order follows HashSet iteration and is not fixed, and the array
        // is empty when no application is registered.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {160, 93, 98, 108, 112, 17, 223, 12})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IApplicationBase[] getAllApplications() {
            lock (Application.instances) {
                // Sizing the array to the set's size lets toArray fill this array in place instead
                // of allocating another one.
                IApplicationBase[] applicationsArray = new IApplicationBase[Application.instances.size()];
                applicationsArray = (IApplicationBase[])Application.instances.toArray((object[])applicationsArray);
                return applicationsArray;
            }
        }

        // Runs once before the class is first used; it creates the six statistic event types under
        // consecutive ids and the empty registry.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {42, 153, 153, 153, 153, 153, 249, 69})]
        static Application() {
            Application.APPLICATION_STEP = StatisticEventType.create(12500, "Application step", StatisticHandleType.APPLICATION);
            Application.APPLICATION_INIT = StatisticEventType.create(12501, "Application init", StatisticHandleType.APPLICATION);
            Application.APPLICATION_MEMORY_STATUS_BEFORE = StatisticEventType.create(12502, "Application Memory Status Before Step", StatisticHandleType.APPLICATION);
            Application.APPLICATION_MEMORY_STATUS_AFTER_EXTERNAL = StatisticEventType.create(12503, "Application Memory Status After External Step", StatisticHandleType.APPLICATION);
            Application.APPLICATION_MEMORY_STATUS_AFTER_INTERNAL = StatisticEventType.create(12504, "Application Memory Status After Internal Step", StatisticHandleType.APPLICATION);
            Application.APPLICATION_MEMORY_STATUS_NOT_ENOUGH_MEMORY = StatisticEventType.create(12505, "Application Not Enough Memory", StatisticHandleType.APPLICATION);
            
            Application.instances = new HashSet();

        }

        // Only records creation data and resets counters; the collaborators most methods need are
        // created later in setupService, so an instance that was constructed but not set up has
        // null settings and service management.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {37, 232, 99, 235, 69, 231, 79, 231, 69, 235, 69, 235, 69, 231, 82, 231, 84, 231, 159, 148})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Application() {
            this.remoteApplicationName = new Properties();
            this.idCounter = 1;
            this.masterSystemSettingsService = null;
            this.creationDate = new Date();
            this.creationException = new Exception();
            this.statisticStepStartEvent = null;
            this.preparationModeActiveCounter = 0;
            this.destroyInProcess = false;
        }

        // Sets up the application after the base service: it builds property access from the
        // description's dynamic properties, then the settings, the service management and the
        // service and cache bags, and only after that registers the instance in the static
        // registry. The debug log entry is written only when the settings supply a logging
        // location. RS admin parameters are collected last.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {160, 125, 139, 103, 147, 103, 145, 147, 139, 139, 108, 44, 223, 12, 107, 127, 32, 210, 171, 103, 102, 173, 103, 169, 105, 142})]
        [global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/application/service/IServiceDescription<*>;Lcom/sap/ip/bi/base/application/service/IServiceManagement;Lcom/sap/ip/bi/base/application/IApplicationBase;Lcom/sap/ip/bi/base/application/service/IServiceResourceDescription;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setupService(cg.IServiceDescription serviceDescription, cg.IServiceManagement serviceManagement, IApplicationBase application, cg.IServiceResourceDescription systemDescription) {
            base.setupService(serviceDescription, serviceManagement, application, systemDescription);
            Map dynamicProperties = serviceDescription.getPropertiesExt();
            this.propertiesAccess = GenericPropertiesAccess.createGenericPropertiesAccess(getSessionAnchor(), this, dynamicProperties);
            // For any description that is not an IApplicationServiceDescription this cast throws,
            // after the base setup and property access have already run but before the instance is
            // registered.
            IApplicationServiceDescription applicationServiceDescription = (IApplicationServiceDescription)serviceDescription;
            this.applicationSettings = new ApplicationSettings(applicationServiceDescription);
            this.serviceManagement = ServiceManagement.createServiceManagement(getSessionAnchor(), this, true);
            this.serviceBag = new ServiceBag();
            this.cacheBag = new ApplicationCacheBag();
            // Registration takes the same lock that getAllApplications, destroyAllApplications and
            // destroy use.
            lock (Application.instances) {
                Application.instances.add(this);
            }
            if (getLoggingLocation() != null) {
                // The log text is the localizable EmptyMessage text of MessageBase with the built
                // string as its single argument; destroy and startApplicationStep use the same
                // pattern.
                ILocalizableText localizableMessageText = getLocalization().getLocalizableText(ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.@base.application.message.impl.MessageBase).TypeHandle), "EmptyMessage", new object[]{ new StringBuilder("Created Application with ID ").append(getSessionId()).ToString() });
                getLoggingLocation().log(global::dramevel.ip.bi.@base.service.logging.Severity.DEBUG, localizableMessageText);
            }
            // Starts from the description's parameters, which may be null and are then skipped,
            // and then adds every parameter registered with the object factory's registration
            // activator.
            this.rsAdminParameters = new HashSet();
            Set moreRSAdminParameters = applicationServiceDescription.getRSAdminParameters();
            if (moreRSAdminParameters != null) {
                this.rsAdminParameters.addAll(moreRSAdminParameters);
            }
            IObjectFactoryBase objectFactory = ObjectFactoryService.getInstanceBase();
            IRegistrationActivator registrationActivator = objectFactory.getRegistrationActivator();
            Collection theRegisteredRsAdminParameters = registrationActivator.getRegisteredRsAdmins();
            this.rsAdminParameters.addAll(theRegisteredRsAdminParameters);
      }

        // Destroys every registered application while holding the registry lock for the whole
        // pass. It loops over the snapshot from getAllApplications because each destroy removes
        // its own application from the registry, which would change a live set during iteration.
        // The nested locks taken inside getAllApplications and destroy are on the same object and
        // the same thread, and C# locks are re-entrant, so they do not block. An exception from
        // one destroy is swallowed so the remaining applications are still destroyed.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {160, 105, 108, 134, 159, 7, 127, 4, 255, 24, 61, 255, 2, 61, 255, 28, 80})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void destroyAllApplications() {
            lock (Application.instances) {
                IApplicationBase[] applications = getAllApplications();
                {
                    int applicationCount = applications.Length;
                    
                    for (int index = 0; index < applicationCount; ++index) {
                        IApplicationBase application = applications[index];
                        try {
                            application.destroy();
                        }
                        catch(Exception) {
                        }
                    }
                }
            }
        }
        #endregion

        #region Application Methods

        // Closes the open step and does nothing when no step event is open. It gives the step
        // event a statistics handle, named after the client name when that is non-empty,
        // optionally records a memory-status event, ends the step event, closes the statistic step
        // and clears the field so the next startApplicationStep opens a new step. The tag is
        // examined only when it is non-zero and MemoryCheck.isActive(1) is true.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {161, 75, 108, 139, 127, 4, 124, 172, 140, 102, 139, 130, 103, 102, 108, 102, 108, 102, 108, 102, 101, 191, 6, 141, 133, 153, 107, 135, 103, 107, 101, 167, 204, 113, 107, 167})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void endApplicationStep(int commitMemoryTag, int exceptionReason) {
            if (getApplication() == this && statisticStepStartEvent != null) {
                IStatisticHandle eventTypeHandle = getStatisticManager().getApplicationStep().getHandle(statisticStepStartEvent.getEventType().getHandleType(), 98);
                if (getClientName() != null && getClientName().Length > 0) {
                    eventTypeHandle.setObjectName(getClientName());
                }
                statisticStepStartEvent.setStatisticHandle(eventTypeHandle);
                // Example: tag 2 with the memory check active records
                // APPLICATION_MEMORY_STATUS_AFTER_EXTERNAL; the same tag with the check inactive
                // records nothing, and tag 0 never records a memory event.
                if (commitMemoryTag != 0 && MemoryCheck.isActive(1)) {
                    StatisticEventType statEventType;
                    if (commitMemoryTag == 1) {
                        statEventType = APPLICATION_MEMORY_STATUS_BEFORE;
                    }
                    else if (commitMemoryTag == 2) {
                        statEventType = APPLICATION_MEMORY_STATUS_AFTER_EXTERNAL;
                    }
                    else if (commitMemoryTag == 3) {
                        statEventType = APPLICATION_MEMORY_STATUS_AFTER_INTERNAL;
                    }
                    else if (commitMemoryTag == 4) {
                        statEventType = APPLICATION_MEMORY_STATUS_NOT_ENOUGH_MEMORY;
                    }
                    else {
                        // Thrown before the step event is ended, so statisticStepStartEvent stays
                        // set and the step remains open.
                        throw new global::dramevel.ip.bi.@base.exception.BIBaseRuntimeException("Not allowed commitMemoryTag : " + commitMemoryTag) ;
                    }
                    // The memory event is started before MemoryCheck.activeCheck runs and ended
                    // after its value is stored, so the check runs between the event's start and
                    // end.
                    IStatisticEvent memoryStatisticEvent = getStatisticManager().startEvent(statEventType);
                    MemoryCheck.activeCheck();
                    IStatisticHandle memoryHandle = getStatisticManager().getApplicationStep().getHandle(statEventType.getHandleType(), 97);
                    memoryHandle.setObjectName(MemoryCheck.getNodeId());
                    memoryStatisticEvent.setStatisticHandle(memoryHandle);
                    // For tags 1 to 3 the counter holds the measured memory value; for tag 4 it
                    // holds exceptionReason instead, which initialization fills with the reason
                    // from NotEnoughMemoryException.
                    if (commitMemoryTag != 4) {
                        memoryStatisticEvent.setCounter(MemoryCheck.getMeasuredValue());
                    }
                    else {
                        memoryStatisticEvent.setCounter(exceptionReason);
                    }
                    getStatisticManager().endEvent(memoryStatisticEvent);
                }
                // The step event ends after any memory event has ended, and stepClose runs only
                // after the step event has ended.
                getStatisticManager().endEvent(statisticStepStartEvent);
                getStatisticManager().stepClose();
                this.statisticStepStartEvent = null;
            }
        }

        // Opens the settings before starting the first step, because startApplicationStep reads
        // the statistic manager and properties through the settings, and initializes the settings
        // once the step has started. It then asserts a memory check point; when memory is short it
        // ends the step with tag 4 and the failure reason, destroys the application and rethrows
        // the same exception to the caller.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {160, 179, 172, 166, 172, 177, 127, 15, 102, 141, 134, 167})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initialization() {
            this.applicationSettings.open(this);
            startApplicationStep();
            this.applicationSettings.initialize(this);
            string masterSystemServerName = getProperties().getStringValue(ApplicationProperties.PROPERTY_MASTER_SYSTEM_SERVER_NAME);
            try {
                MemoryCheck.assureCheckPoint(2);
            }
            catch (NotEnoughMemoryException notEnoughMemory) {
                endApplicationStep(4, notEnoughMemory.getReason());
                destroy();
                // A bare throw rethrows the caught exception with its original stack trace.
                throw;
            }
        }

        // Opens a new statistics step unless one is already open. inStepStartPhase is set before
        // startEvent and cleared right after it, so a call that arrives while the event is being
        // started is ignored instead of starting a second event; each normal path clears the flag
        // again so later calls are not blocked. After the event has started, the method adds a
        // non-suppressible info message when a trace id is set, and in debug mode or with a trace
        // id it also reports the master system server name and user name when they are non-empty.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {161, 21, 107, 167, 108, 107, 118, 135, 145, 146, 127, 7, 103, 204, 127, 3, 145, 114, 127, 31, 103, 172, 146, 116, 127, 33, 104, 173, 101, 135, 101, 107, 167})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void startApplicationStep() {
            if (!this.inStepStartPhase) {
                this.inStepStartPhase = true;
                if (getApplication() == this) {
                    if (this.statisticStepStartEvent == null) {
                        this.statisticStepStartEvent = getStatisticManagerBase().startEvent(APPLICATION_STEP);
                        // The guard is dropped before any message is added, so code reached from
                        // addMessage that calls back in finds the event already set and returns
                        // without opening another step.
                        this.inStepStartPhase = false;
                        string traceReference = getProperties().getStringValue(ApplicationProperties.PROPERTY_RSTT_TRACE_ID);
                        // Null and empty trace ids are treated alike: neither adds the trace
                        // message nor turns on the server and user messages.
                        if (traceReference != null && traceReference.Length > 0) {
                            IMessage traceMessage = getMessageManagerBase().createMessage(global::dramevel.ip.bi.@base.application.message.Level.INFO, getClass(), "TraceActive", new object[]{ traceReference });
                            traceMessage.setSuppressible(false);
                            getMessageManagerBase().addMessage(traceMessage);
                        }
                        // && binds tighter than ||, so this reads as debug mode, or else a
                        // non-null, non-empty trace id.
                        if (getSessionAnchor().isDebugMode() || traceReference != null && traceReference.Length > 0) {
                            string serverName = getProperties().getStringValue(ApplicationProperties.PROPERTY_MASTER_SYSTEM_SERVER_NAME);
                            if (serverName != null && serverName.Length > 0) {
                                IMessage serverNameMessage = getMessageManagerBase().createMessage(global::dramevel.ip.bi.@base.application.message.Level.INFO, ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.@base.application.message.impl.MessageBase).TypeHandle), "EmptyMessage", new object[]{ new StringBuilder("ABAP Application Server: ").append(serverName).ToString() });
                                serverNameMessage.setSuppressible(false);
                                getMessageManagerBase().addMessage(serverNameMessage);
                            }
                            string userName = getProperties().getStringValue(ApplicationProperties.PROPERTY_MASTER_SYSTEM_USER_NAME);
                            if (userName != null && userName.Length > 0) {
                                IMessage userNameMessage = getMessageManagerBase().createMessage(global::dramevel.ip.bi.@base.application.message.Level.INFO, ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.@base.application.message.impl.MessageBase).TypeHandle), "EmptyMessage", new object[]{ new StringBuilder("ABAP User Name: ").append(userName).ToString() });
                                userNameMessage.setSuppressible(false);
                                getMessageManagerBase().addMessage(userNameMessage);
                            }
                        }
                    }
                    else {
                        this.inStepStartPhase = false;
                    }
                }
                else {
                    getApplication().startApplicationStep();
                    this.inStepStartPhase = false;
                }
            }
        }

        // Tears the application down. It marks destroy as in progress first, so isAlive is false
        // from here on, and returns early when service management is null, that is when the
        // instance was never set up or was already destroyed. Destroy callbacks run next, while
        // everything is still in place. Each cleanup step (ending the step, writing close
        // statistics, destroying managed services, closing settings) has its own catch, so a
        // failure is logged and the next step still runs; the finally block nulls the
        // collaborators and calls the base destroy.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {160, 204, 167, 107, 193, 107, 125, 39, 232, 69, 107, 127, 31, 241, 70, 127, 43, 159, 15, 107, 255, 22, 69, 109, 103, 135, 127, 8, 159, 22, 107, 255, 22, 69, 127, 8, 159, 22, 107, 255, 22, 70, 109, 44, 191, 93, 98, 103, 103, 103, 135, 103, 135, 102, 232, 55, 103, 103, 103, 135, 103, 135, 134})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void destroy() {
            {
                this.destroyInProcess = true;
                // Because the finally block below nulls serviceManagement, a second destroy call
                // only sets the flag and returns here.
                if (this.serviceManagement == null) {
                    return ;
                }
                // Callbacks are called in HashSet iteration order, which is not tied to the order
                // in which they were registered.
                if (this.registeredApplicationDestroyCallbacks != null) {
                    Iterator it = this.registeredApplicationDestroyCallbacks.iterator();
                    while (it.hasNext()) {
                        IApplicationDestroyCallback callback = (IApplicationDestroyCallback)it.next();
                        callback.beforeDestroy(this);
                    }
                }
								
                if (getLoggingLocation() != null) {
                    ILocalizableText localizableMessageText = getLocalization().getLocalizableText(ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.@base.application.message.impl.MessageBase).TypeHandle), "EmptyMessage", new object[]{ new StringBuilder("Destroying Application with ID ").append(getSessionId()).ToString() });
                    getLoggingLocation().log(global::dramevel.ip.bi.@base.service.logging.Severity.DEBUG, localizableMessageText);
                }
                try {
                    try {
                        // Ends any open step without a memory event, before the close statistics
                        // are written and before the services and settings go away.
                        endApplicationStep();
                    }
                    catch(Exception e) {
                        // Errors in these steps are logged only while the settings still supply a
                        // logging location; otherwise they are dropped.
                        if (getLoggingLocation() != null) {
                            getLoggingLocation().catching(e);
                        }
                    }
                    try {
                        IStatisticService statisticService = getStatisticManager().getService();
                        if (statisticService != null) {
                            statisticService.writeCloseStatistics();
                        }
                    }
                    catch(Exception e) {
                        if (getLoggingLocation() != null) {
                            getLoggingLocation().catching(e);
                        }
                    }
                    try {
                        // Managed services are destroyed before the settings are closed, since the
                        // catch blocks still log through the settings.
                        this.serviceManagement.destroy();
                    }
                    catch(Exception e) {
                        if (getLoggingLocation() != null) {
                            getLoggingLocation().catching(e);
                        }
                    }
                    try {
                        this.applicationSettings.close();
                    }
                    catch(Exception e) {
                        if (getLoggingLocation() != null) {
                            getLoggingLocation().catching(e);
                        }
                    }
                    // Reached even when the steps above fail, because each of them catches its own
                    // exception.
                    lock (Application.instances) {
                        Application.instances.remove(this);
                    }
                }
                finally {
                    // After these assignments getSettings returns null, so the getters that
                    // forward to it throw NullReferenceException; getMessageManagerBase would
                    // build a new message manager on its next call.
                    this.serviceManagement = null;
                    this.applicationSettings = null;
                    this.masterSystemSettingsService = null;
                    this.messageManager = null;
                    this.serviceBag = null;
                    this.cacheBag = null;
                    base.destroy();
                }
            }
        }

        // Release-and-prepare overloads take either one owner for all services or a list of
        // owners; both forward unchanged to service management.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {161, 184, 109})]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<+Lcom/sap/ip/bi/base/application/service/IService;>;Ljava/lang/Object;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void releaseAndPrepareMultipeSerices(List services, object owner) {
            this.serviceManagement.releaseAndPrepareMultipeSerices(services, owner);
        }

        [global::IKVM.Attributes.LineNumberTable(new byte[] {161, 189, 109})]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<+Lcom/sap/ip/bi/base/application/service/IService;>;Ljava/util/List<Ljava/lang/Object;>;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void releaseAndPrepareMultipeSerices(List services, List owners) {
            this.serviceManagement.releaseAndPrepareMultipeSerices(services, owners);
        }

        // releaseService overloads forward to service management; the three-argument form also
        // passes keepChildrenAlive through.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {161, 174, 109})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void releaseService(cg.IService service, object owner) {
            this.serviceManagement.releaseService(service, owner);
        }

        [global::IKVM.Attributes.LineNumberTable(new byte[] {159, 5, 99, 110})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void releaseService(cg.IService service, object owner, bool keepChildrenAlive) {
            this.serviceManagement.releaseService(service, owner, keepChildrenAlive);
        }

        // Ends the current step without a memory event; tag 0 skips the memory branch, so the
        // exceptionReason of 0 is never read.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {161, 69, 104})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void endApplicationStep() {
            endApplicationStep(0, 0);
        }

        // Creates the message manager on the first call, bound to this application, and reuses it
        // until destroy clears the field.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {163, 156, 107, 172})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IMessageManagerBase getMessageManagerBase() {
            if (this.messageManager == null) {
                this.messageManager = new MessageManager((IApplication)this);
            }
            return this.messageManager;
        }

        // Null until setupService has run.
        public override IPropertiesAccess getProperties() {
            return this.propertiesAccess;
        }

        // An application is its own application; the checks against getApplication() in
        // startApplicationStep, endApplicationStep and getNewId compare with this value.
        public override IApplicationBase getApplication() {
            return this;
        }

        // Fixed answers: an application always reports itself applicable and never reports itself
        // shareable.
        public override bool isApplicable() {
            return true;
        }

        public override bool isShareable() {
            return false;
        }

        // The session id comes from the session anchor, not from the settings.
        [global::IKVM.Attributes.LineNumberTable(1118)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getSessionId() {
            return getSessionAnchor().getSessionId();
        }

        // Four createService overloads, by description or by service type and with or without the
        // graceful flag, each forwarding to this application's service management.
        [global::IKVM.Attributes.LineNumberTable(504)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public cg.IService createService(cg.IServiceDescription serviceDescription, object owner) {
            return this.serviceManagement.createService(serviceDescription, owner);
        }

        [global::IKVM.Attributes.LineNumberTable(509)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public cg.IService createService(cg.IServiceDescription serviceDescription, object owner, bool graceful) {
            return this.serviceManagement.createService(serviceDescription, owner, graceful);
        }

        [global::IKVM.Attributes.LineNumberTable(514)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public cg.IService createService(cg.ServiceType serviceType, object owner, bool graceful) {
            return this.serviceManagement.createService(serviceType, owner, graceful);
        }

        [global::IKVM.Attributes.LineNumberTable(519)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public cg.IService createService(cg.ServiceType serviceType, object owner) {
            return this.serviceManagement.createService(serviceType, owner);
        }

        // Creates several services in one call with a single owner; the overload taking a list of
        // owners appears further down.
        [global::IKVM.Attributes.LineNumberTable(524)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<+Lcom/sap/ip/bi/base/application/service/IServiceDescription;>;Ljava/lang/Object;)Ljava/util/List<+Lcom/sap/ip/bi/base/application/service/IService;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List createAndPrepareMultipleService(List serviceDescriptions, object owner) {
            return this.serviceManagement.createAndPrepareMultipleService(serviceDescriptions, owner);
        }

        // Forwards to service management, which reports the error recorded for the most recent
        // creation attempt.
        [global::IKVM.Attributes.LineNumberTable(534)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public cg.IServiceCreationError getLastServiceCreationError() {
            return this.serviceManagement.getLastServiceCreationError();
        }

        [global::IKVM.Attributes.LineNumberTable(539)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public cg.IService getShareableService(cg.IServiceDescription serviceDescription, object owner) {
            return this.serviceManagement.getShareableService(serviceDescription, owner);
        }
        #endregion
        
        #region IApplication Methods

        // A null alias is stored under the empty string, so null and "" address the same entry;
        // Properties is a Hashtable and rejects a null remoteName.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {161, 217, 102, 114, 101, 142})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setRemoteSystemApplicationName(string systemAlias, string remoteName) {
            this.remoteApplicationName.put(systemAlias == null ? "" : systemAlias , remoteName);
        }
        
        // Uses the same null-to-empty mapping as the setter; an alias that was never set gives
        // null.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {161, 208, 102, 179})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getRemoteSystemApplicationName(string systemAlias) {
            return this.remoteApplicationName.getProperty(systemAlias == null ? "" : systemAlias);
        }
        
        // Returns the current counter and then advances it: the first call yields 1 and the second
        // 2.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {161, 226, 108, 180})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int getNewId() {
            if (getApplication() == this) {
                return this.idCounter++;
            }
            return getApplication().getNewId();
        }
        
        // Resolves a property in three tiers. The creation time is answered from the field without
        // asking the master system; any other name goes to the master system service when one
        // exists; only when that gives null, or there is no service, does the built-in default
        // apply, and names without a default give null. Example: with no master system alias the
        // date format mask gives "dd.MM.yyyy", while a master system that returns a mask overrides
        // it.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {161, 235, 117, 167, 130, 103, 102, 168, 134, 117, 166, 117, 166, 117, 166, 117, 166, 117, 166, 117, 166, 117, 166, 117, 166, 117, 117, 198, 117, 174, 149, 170, 117, 138, 117, 170, 117, 166, 117, 166, 117, 134, 117, 198})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object getProperty(string propertyName) {
            if (String.instancehelper_equals(ApplicationProperties.PROPERTY_CREATION_TIME.getName(), propertyName)) {
                return this.creationDate;
            }
            object value = null;
            // While the master system service is being created this call returns null, so a lookup
            // made from inside that creation falls through to the defaults below.
            IMasterSystemSettingsService masterSystemSettingsService = getMasterSystemService();
            if (masterSystemSettingsService != null) {
                value = masterSystemSettingsService.getProperty(propertyName);
            }
            if (value == null) {
                if (String.instancehelper_equals(ApplicationProperties.PROPERTY_DATE_FORMAT_MASK.getName(), propertyName)) {
                    return "dd.MM.yyyy";
                }
                else if (String.instancehelper_equals(ApplicationProperties.PROPERTY_DISPLAY_MIXED_VALUES.getName(), propertyName)) {
                    return Boolean.FALSE;
                }
                else if (String.instancehelper_equals(ApplicationProperties.PROPERTY_DISPLAY_VALUE_DIFF0.getName(), propertyName)) {
                    return "DIF0";
                }
                else if (String.instancehelper_equals(ApplicationProperties.PROPERTY_DISPLAY_VALUE_ERROR.getName(), propertyName)) {
                    return "ERROR";
                }
                else if (String.instancehelper_equals(ApplicationProperties.PROPERTY_DISPLAY_VALUE_MIXED_VALUE.getName(), propertyName)) {
                    return "*";
                }
                else if (String.instancehelper_equals(ApplicationProperties.PROPERTY_DISPLAY_VALUE_NO_AUTHORIZATION.getName(), propertyName)) {
                    return "NO_AUTHORIZATION";
                }
                else if (String.instancehelper_equals(ApplicationProperties.PROPERTY_DISPLAY_VALUE_NOT_EXIST.getName(), propertyName)) {
                    return "NOT_EXIST";
                }
                else if (String.instancehelper_equals(ApplicationProperties.PROPERTY_DISPLAY_VALUE_OVERFLOW.getName(), propertyName)) {
                    return "OVERFLOW";
                }
                else if (String.instancehelper_equals(ApplicationProperties.PROPERTY_MASTER_SYSTEM_STANDARD_TRANSPORT_SYSTEM.getName(), propertyName)) {
                    return Boolean.FALSE;
                }
                else if (String.instancehelper_equals(ApplicationProperties.PROPERTY_MASTER_SYSTEM_USER_NAME.getName(), propertyName)) {
                    // The default user name comes from the user context in the settings rather
                    // than from a fixed value.
                    return getUserContext().getUserName();
                }
                else if (String.instancehelper_equals(ApplicationProperties.PROPERTY_MAX_NUMBER_OF_ADDITIONAL_THREADS.getName(), propertyName)) {
                    return new Integer(10);
                }
                else if (String.instancehelper_equals(ApplicationProperties.PROPERTY_NUMBER_DECIMAL_SEPARATOR_SYMBOL.getName(), propertyName)) {
                    return new Character('.');
                }
                else if (String.instancehelper_equals(ApplicationProperties.PROPERTY_NUMBER_GROUP_SEPARATOR_SYMBOL.getName(), propertyName)) {
                    return new Character(',');
                }
                else if (String.instancehelper_equals(ApplicationProperties.PROPERTY_DATA_VALIDATION.getName(), propertyName)) {
                    return Boolean.FALSE;
                }
                else if (String.instancehelper_equals(ApplicationProperties.PROPERTY_BICS_WARM_UP_CACHE_FOR_BINDING.getName(), propertyName)) {
                    return Boolean.FALSE;
                }
                else if (String.instancehelper_equals(ApplicationProperties.PROPERTY_TIME_FORMAT_MASK.getName(), propertyName)) {
                    // The time mask and the timespan mask share the same default pattern.
                    return "HH:mm:ss";
                }
                else if (String.instancehelper_equals(ApplicationProperties.PROPERTY_TIMESPAN_FORMAT_MASK.getName(), propertyName)) {
                    return "HH:mm:ss";
                }
            }
            return value;
        }
        
        // Returns the master system's cached properties, or an empty Properties object when there
        // is no master system service.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {162, 67, 103, 102, 169})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Properties getCachedProperties() {
            {
                Properties retProp = new Properties();
                IMasterSystemSettingsService masterSystemSettingsService = getMasterSystemService();
                if (masterSystemSettingsService != null) {
                    return masterSystemSettingsService.getCachedProperties();
                }
                return retProp;
            }
        }
        
        // Uses the same fallback as getCachedProperties; putIntoCache is passed to the master
        // system service and has no effect when there is none.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {158, 223, 163, 103, 102, 170})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Properties getAllProperties(bool putIntoCache) {
            Properties retProp = new Properties();
            IMasterSystemSettingsService masterSystemSettingsService = getMasterSystemService();
            if (masterSystemSettingsService != null) {
                return masterSystemSettingsService.getAllProperties(putIntoCache);
            }
            return retProp;
        }
        
        // True when the trace mode is exactly 2, when its 4 bit is set, or when the data
        // validation property is true. Examples: mode 2 gives true; mode 6 has the 4 bit set and
        // gives true; mode 1 gives true only if the property is set.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {162, 93, 113, 115, 21})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool isDataValidationActive() {
            if (((IApplicationServiceDescription)getServiceDescription()).getTraceMode() != 2 && (((IApplicationServiceDescription)getServiceDescription()).getTraceMode() & 4) != 4 && !getProperties().getBooleanValue(ApplicationProperties.PROPERTY_DATA_VALIDATION)) {
                return false;
            }
            return true;
        }
        
        // Creates the master system settings service once and caches it. The first call reads the
        // master system alias; with an alias it builds a description carrying that alias and this
        // application's static-cache settings and creates the service, passing this application
        // for both arguments, otherwise the field stays null. Either way the set flag is raised,
        // so a missing alias is not checked again until resetMasterSystemService. If creation
        // throws, the flag stays clear and the next call tries again; the finally block always
        // drops the recursion guard.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {162, 100, 139, 107, 130, 135, 135, 102, 118, 103, 113, 113, 179, 103, 167})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IMasterSystemSettingsService getMasterSystemService() {
            if (!this.masterSystemSettingsServiceSet) {
                // A call made while the service is being created, for example through getProperty,
                // gets null instead of recursing.
                if (isInMasterSystemServiceGetter) {
                    return null;
                }
                this.isInMasterSystemServiceGetter = true;
                try {
                string systemAlias = getMasterSystemAlias();
                if (systemAlias != null) {
                    IMasterSystemSettingsServiceDescription masterSystemServiceDescription = (IMasterSystemSettingsServiceDescription)IMasterSystemSettingsService.SERVICE_TYPE.createServiceDescription(getSessionAnchor());
                    masterSystemServiceDescription.setSystemAlias(systemAlias);
                    masterSystemServiceDescription.setUseStaticCache(((IApplicationServiceDescription)getServiceDescription()).getUseStaticCache());
                    masterSystemServiceDescription.resetStaticCachesOnce(((IApplicationServiceDescription)getServiceDescription()).isResetStaticCachesOnce());
                    masterSystemSettingsService = (IMasterSystemSettingsService)((global::dramevel.ip.bi.@base.application.service.IServiceDescription)masterSystemServiceDescription).createService(this, this);
                }
                this.masterSystemSettingsServiceSet = true;
                }
                finally {
                    this.isInMasterSystemServiceGetter = false;
                }
            }
            return masterSystemSettingsService;
        }

        // Only clears the flag so that the next getMasterSystemService call repeats the lookup;
        // the cached field itself is not cleared here.
        public void resetMasterSystemService() {
            this.masterSystemSettingsServiceSet = false;
        }
        
        // Both support information and service information are written by service management into
        // the given DOM writer.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {161, 199, 108})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addServiceInformation(IDomWriter domWriter) {
            this.serviceManagement.addServiceInformation(domWriter);
        }
        
        [global::IKVM.Attributes.LineNumberTable(new byte[] {161, 194, 108})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void addSupportInformation(IDomWriter domWriter) {
            this.serviceManagement.addSupportInformation(domWriter);
        }
        
        [global::IKVM.Attributes.LineNumberTable(529)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<+Lcom/sap/ip/bi/base/application/service/IServiceDescription;>;Ljava/util/List<Ljava/lang/Object;>;)Ljava/util/List<+Lcom/sap/ip/bi/base/application/service/IService;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List createAndPrepareMultipleService(List serviceDescriptions, List owners) {
            return this.serviceManagement.createAndPrepareMultipleService(serviceDescriptions, owners);
        }
        #endregion
        
        #region IApplicationBase Methods

        // Plain holder for the controller; no other member of this class reads or sets it.
        public IApplicationController getApplicationController() {
            return this.applicationController;
        }
        
        public void setApplicationController(IApplicationController applicationController) {
            this.applicationController = applicationController;
        }
        
        // Calls nest, so each activate needs a matching deactivate: two activates and one
        // deactivate leave the counter at 1 and preparation mode still on.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {163, 184, 110})]
        public void activatePreparationMode() {
            int preparationCounter = this.preparationModeActiveCounter++;
        }
        
        // The test is > 0, so a counter pushed below zero by extra deactivations also reads as not
        // in preparation mode.
        public bool isInPreparationMode() {
            if (this.preparationModeActiveCounter > 0) {
                return true;
            }
            return false;
        }
        
        [global::IKVM.Attributes.LineNumberTable(new byte[] {163, 194, 110})]
        public void deactivatePreparationMode() {
            int preparationCounter = this.preparationModeActiveCounter--;
        }
        
        // Compares the application features version property, read with 999999 passed as the
        // default argument, against the request; a property value of 5 supports versions up to 5,
        // so requesting 6 returns false.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {163, 199, 123, 162})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool supportsVersion(int requestedVersion) {
            if (getProperties().getIntegerValue(ApplicationProperties.PROPERTY_APPLICATION_FEATURES_VERSION, 999999) >= requestedVersion) {
                return true;
            }
            return false;
        }
        
        // Same comparison, but against the client features version property.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {163, 208, 123, 162})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool supportsClientVersion(int requestedVersion) {
            if (getProperties().getIntegerValue(ApplicationProperties.PROPERTY_CLIENT_FEATURES_VERSION, 999999) >= requestedVersion) {
                return true;
            }
            return false;
        }
        
        // Both bags are created in setupService and nulled by destroy.
        public IServiceBag getServiceBag() {
            return this.serviceBag;
        }
        
        public IApplicationCacheBag getCacheBag() {
            return this.cacheBag;
        }
        
        // The protected override and the explicit IApplication implementation return the same
        // service management created in setupService.
        protected internal override cg.IServiceManagement getServiceManager() {
            return this.serviceManagement;
        }

        cg.IServiceManagement IApplication.getServiceManager() {
            return getServiceManager();
        }
        
        // The set is created on the first registration; since it is a HashSet, an equal callback
        // registered twice is kept once and called once in destroy.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {164, 35, 107, 139, 109})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void registerDestroyCallback(IApplicationDestroyCallback callback) {
            if (this.registeredApplicationDestroyCallbacks == null) {
                this.registeredApplicationDestroyCallbacks = new HashSet();
            }
            this.registeredApplicationDestroyCallbacks.add(callback);
        }
        
        // False once destroy has started, and also before setupService has created service
        // management.
        public bool isAlive() {
            if (!this.destroyInProcess && this.serviceManagement != null) {
                return true;
            }
            return false;
        }

        // Returns the live set rather than a copy, so changes made by callers are seen by this
        // application.
        [global::IKVM.Attributes.Signature("()Ljava/util/Set<Lcom/sap/ip/bi/base/rsadmin/RSAdminParameter;>;")]
        public Set getRSAdminParameters() {
            return this.rsAdminParameters;
        }
        #endregion
        
        #region IApplicationEnvironment Methods

        // Both statistic manager getters return the same object from the settings.
        [global::IKVM.Attributes.LineNumberTable(786)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IStatisticManagerBase getStatisticManager() {
            return getSettings().getStatisticManager();
        }
        
        [global::IKVM.Attributes.LineNumberTable(925)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IStatisticManagerBase getStatisticManagerBase() {
            return getSettings().getStatisticManager();
        }
        
        // Threads are started through the thread pool instance obtained for this application.
        [global::IKVM.Attributes.LineNumberTable(762)]
        [global::IKVM.Attributes.Signature("(Ljava/lang/Class<*>;[Ljava/lang/Object;)Ljava/lang/Thread;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Thread startThread(Class threadClass, object[] constructorParameters) {
            return ThreadPool.getInstance(this).startThread(threadClass, constructorParameters);
        }
        
        [global::IKVM.Attributes.LineNumberTable(767)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ILocation getDefaultLoggingLocation() {
            return getLoggingLocation();
        }
        
        // Changing the alias does not make getMasterSystemService look again on its own; that
        // needs resetMasterSystemService.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {163, 28, 108})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setMasterSystemAlias(string alias) {
            getSettings().setMasterSystemAlias(alias);
        }
        
        // Nearly every environment getter below forwards to this settings object, so they work
        // only between setupService and destroy.
        public IApplicationEnvironmentBase getSettings() {
            return this.applicationSettings;
        }
        
        // getUser and getUserContext return the same user context from the settings.
        [global::IKVM.Attributes.LineNumberTable(867)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IApplicationUser getUser() {
            return getSettings().getUserContext();
        }
        
        [global::IKVM.Attributes.LineNumberTable(811)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IApplicationUser getUserContext() {
            return getSettings().getUserContext();
        }
        
        [global::IKVM.Attributes.LineNumberTable(894)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Locale getLocale() {
            return getSettings().getLocale();
        }
        
        [global::IKVM.Attributes.LineNumberTable(836)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ILocation getLoggingLocation() {
            return getSettings().getLoggingLocation();
        }
        
        [global::IKVM.Attributes.LineNumberTable(874)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ILocalization getLocalization() {
            return getSettings().getLocalizationService();
        }
        
        [global::IKVM.Attributes.LineNumberTable(920)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool useMasterSystem() {
            return getSettings().useMasterSystem();
        }
        
        [global::IKVM.Attributes.LineNumberTable(930)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ISystemMessageManager getSystemMessageManager() {
            return getSettings().getSystemMessageManager();
        }
        
        [global::IKVM.Attributes.LineNumberTable(935)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICalendarDayFormatter getCalendarDayFormatter() {
            return getSettings().getCalendarDayFormatter();
        }
        
        [global::IKVM.Attributes.LineNumberTable(940)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IFormatterFactory getFormatterFactory() {
            return getSettings().getFormatterFactory();
        }
        
        [global::IKVM.Attributes.LineNumberTable(945)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDateTimeFormatter getDateTimeFormatter() {
            return getSettings().getDateTimeFormatter();
        }
        
        [global::IKVM.Attributes.LineNumberTable(950)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ITimeSpanFormatter getTimeSpanFormatter() {
            return getSettings().getTimeSpanFormatter();
        }
        
        [global::IKVM.Attributes.LineNumberTable(955)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IFormatter getFormatter(dramevel.ip.bi.@base.application.@base.ValueType valueType) {
            return getSettings().getFormatter(valueType);
        }
        
        [global::IKVM.Attributes.LineNumberTable(960)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public INumberFormatter getNumberFormatter() {
            return getSettings().getNumberFormatter();
        }
        
        [global::IKVM.Attributes.LineNumberTable(965)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IBooleanFormatter getBooleanFormatter() {
            return getSettings().getBooleanFormatter();
        }
        
        [global::IKVM.Attributes.LineNumberTable(970)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public INumberFormatter getIntegerFormatter() {
            return getSettings().getIntegerFormatter();
        }
        
        [global::IKVM.Attributes.LineNumberTable(975)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public INumberFormatter getLongFormatter() {
            return getSettings().getLongFormatter();
        }
        
        // Both separator getters always throw UnsupportedOperationException, with a message
        // pointing callers to the settings object.
        [global::IKVM.Attributes.LineNumberTable(980)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public char getNumberDecimalChar() {
            throw new global::java.lang.UnsupportedOperationException("Get getSettings().getNumberDecimalChar() instead");
        }
        
        [global::IKVM.Attributes.LineNumberTable(985)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public char getNumberGroupingChar() {
            throw new global::java.lang.UnsupportedOperationException("Get getSettings().getNumberGroupingChar() instead");
        }
        
        [global::IKVM.Attributes.LineNumberTable(990)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeZone getTimeZone() {
            return getSettings().getTimeZone();
        }
        
        [global::IKVM.Attributes.LineNumberTable(791)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeZone getGmtTimeZone() {
            return getSettings().getGmtTimeZone();
        }
        
        [global::IKVM.Attributes.LineNumberTable(995)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public INumberFormatterBase createNumberFormatter() {
            return getSettings().createNumberFormatter();
        }
        
        // Both memory pool getters are marked obsolete and still forward to the settings.
        [global::IKVM.Attributes.LineNumberTable(1001)]
        [global::System.ObsoleteAttribute()]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IMemoryPoolService getGlobalMemoryPool() {
            return getSettings().getGlobalMemoryPool();
        }
        
        [global::IKVM.Attributes.LineNumberTable(1007)]
        [global::System.ObsoleteAttribute()]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ISessionMemoryPool getSessionMemoryPool() {
            return getSettings().getSessionMemoryPool();
        }
        
        // The static-cache flags come from the application's service description; these are the
        // same values getMasterSystemService copies into the master system description.
        [global::IKVM.Attributes.LineNumberTable(1012)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool getUseStaticCache() {
            return ((IApplicationServiceDescription)getServiceDescription()).getUseStaticCache();
        }
        
        [global::IKVM.Attributes.LineNumberTable(1017)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool isResetStaticCachesOnce() {
            return ((IApplicationServiceDescription)getServiceDescription()).isResetStaticCachesOnce();
        }
        
        [global::IKVM.Attributes.LineNumberTable(796)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICache getCachingService() {
            return getSettings().getCachingService();
        }
        
        [global::IKVM.Attributes.LineNumberTable(801)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool isProfilingActive() {
            return getSettings().getStatisticManager().isProfilingActive();
        }
        
        [global::IKVM.Attributes.LineNumberTable(806)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ILogging getLoggingService() {
            return getSettings().getLoggingService();
        }
        
        [global::IKVM.Attributes.LineNumberTable(816)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool hasSystemMessageAccessOptimization() {
            return getSettings().hasSystemMessageAccessOptimization();
        }
        
        [global::IKVM.Attributes.LineNumberTable(821)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool useDebugMode() {
            return getSettings().useDebugMode();
        }
        
        [global::IKVM.Attributes.LineNumberTable(826)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool hasMessageDebugging() {
            return getSettings().hasMessageDebugging();
        }
        
        // Uses the static object factory instance rather than the settings.
        [global::IKVM.Attributes.LineNumberTable(831)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IObjectFactory getObjectFactory() {
            return ObjectFactoryService.getInstance();
        }
        
        [global::IKVM.Attributes.LineNumberTable(847)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IConnectorLandscape getConnectorLandscape() {
            return getSettings().getConnectorLandscape();
        }
        
        [global::IKVM.Attributes.LineNumberTable(852)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IConnectionPool getConnectionPool() {
            return getSettings().getConnectionPool();
        }
        
        [global::IKVM.Attributes.LineNumberTable(857)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ILogging getLogging() {
            return getSettings().getLoggingService();
        }
        
        [global::IKVM.Attributes.LineNumberTable(862)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool hasSystemMessageAccessOnStepClose() {
            return getSettings().hasSystemMessageAccessOptimization();
        }
        
        [global::IKVM.Attributes.LineNumberTable(879)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ILocalization getLocalizationService() {
            return getSettings().getLocalizationService();
        }
        
        [global::IKVM.Attributes.LineNumberTable(884)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ILocalization getDataLocalizationService() {
            return getSettings().getDataLocalizationService();
        }
        
        [global::IKVM.Attributes.LineNumberTable(889)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ILocalization getUiLocalizationService() {
            return getSettings().getUiLocalizationService();
        }
        
        [global::IKVM.Attributes.LineNumberTable(899)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Locale getDataLocale() {
            return getSettings().getDataLocale();
        }
        
        [global::IKVM.Attributes.LineNumberTable(904)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Locale getUiLocale() {
            return getSettings().getUiLocale();
        }
        
        [global::IKVM.Attributes.LineNumberTable(915)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getMasterSystemAlias() {
            return getSettings().getMasterSystemAlias();
        }
        
        // The client name is read from the description on each call; endApplicationStep uses it to
        // name the step's statistics handle.
        [global::IKVM.Attributes.LineNumberTable(1099)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getClientName() {
            return ((IApplicationServiceDescription)getServiceDescription()).getClientName();
        }
        
        // Casts the base description to IApplicationServiceDescription; the explicit IApplication
        // implementation below repeats the cast so that it can return the narrower type.
        [global::IKVM.Attributes.LineNumberTable(772)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override global::dramevel.ip.bi.@base.application.service.IServiceDescription getServiceDescription() {
            return (IApplicationServiceDescription)base.getServiceDescription();
        }

        IApplicationServiceDescription IApplication.getServiceDescription() {
            return (IApplicationServiceDescription)getServiceDescription();
        }
        
        [global::IKVM.Attributes.LineNumberTable(1186)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getRfcLanguage() {
            return ((IApplicationServiceDescription)getServiceDescription()).getRfcLanguage();
        }
        #endregion
        
        #region IApplicationProperties Methods

        // Trace, debug and profiling settings come from the session anchor rather than from the
        // settings.
        [global::IKVM.Attributes.LineNumberTable(1123)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int getTraceMode() {
            return getSessionAnchor().getTraceMode();
        }
        
        [global::IKVM.Attributes.LineNumberTable(1128)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool isDebugMode() {
            return getSessionAnchor().isDebugMode();
        }
        
        [global::IKVM.Attributes.LineNumberTable(1133)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int getDebugLevel() {
            return getSessionAnchor().getDebugLevel();
        }
        
        [global::IKVM.Attributes.LineNumberTable(1138)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool useProfilingMode() {
            return getSessionAnchor().useProfilingMode();
        }
        #endregion

        // An application cannot be released by owner; this always throws
        // UnsupportedOperationException.
        [global::IKVM.Attributes.LineNumberTable(1032)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void releaseService(object owner) {
            throw new global::java.lang.UnsupportedOperationException();
        }
        #endregion
        
        #region Application Methods

        // Replaces any earlier client info with a new ClientInfo bound to this application.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {164, 78, 239, 80})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setClientInfo(string appName, string appVersion, string componentName) {
            this.clientInfo = new ClientInfo(this, appVersion, appName, componentName);
        }
        
        public string getCorrelationId()
        {
        	return this.correlationId;
        }

        public string getPassport()
        {
        	return this.passport;
        }

        public void setCorrelationId(string correlationId)
        {
        	this.correlationId = correlationId;
        }

        public void setPassport(string passport)
        {
        	this.passport = passport;
        }
        
        // Null until setClientInfo has been called.
        public dramevel.ip.bi.@base.service.clientinfo.IClientInfo getClientInfo()
        {
        	return this.clientInfo;
        }

        // Builds a multi-line text with the creation time, session id, user name and locale,
        // followed by the stack trace captured at construction when the formatter returns one. It
        // reads the user and the locale through the settings, so it needs an application that is
        // set up and not yet destroyed.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {164, 9, 102, 123, 127, 17, 127, 17, 127, 22, 191, 27, 107, 150, 102, 223, 2})]
        [global::IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString() {
            StringBuilder description = new StringBuilder("Application\n");
            description.append("-----------\n");
            description.append("  +- Created at: ").append(this.creationDate).append("\n");
            description.append("  +- Session Id: ").append(getSessionId()).append("\n");
            description.append("  +- User:       ").append(getUser().getUserName()).append("\n");
            description.append("  +- Locale:     ").append(getLocale()).append("\n").append("\n");
            if (this.creationException != null) {
                // The formatted stack trace is labelled "Object created" and is built with the
                // dramevel.ip.bi. prefix passed in.
                string creationStackTrace = ExceptionUtils.getStackTraceFormatted(this.creationException, "Object created", "dramevel.ip.bi.");
                if (creationStackTrace != null) {
                    description.append(creationStackTrace).append("\n");
                }
            }
            return description.ToString();
        }
        
        // Returns getApplication(), which is this instance; the explicit IService.getApplication
        // below calls it.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::IKVM.Attributes.NameSig("getApplication","()Ldramevel.ip.bi.base.application.IApplication;")]
        [global::IKVM.Attributes.LineNumberTable(1)]
        public override global::dramevel.ip.bi.@base.application.IApplication __n1756ead56718482edca34106()
        {
            return getApplication();
        }
        
        // Returns getServiceDescription(); the explicit IService.getServiceDescription below calls
        // it.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::IKVM.Attributes.NameSig("getServiceDescription","()Ldramevel.ip.bi.base.application.service.IServiceDescription;")]
        [global::IKVM.Attributes.LineNumberTable(1)]
        public global::dramevel.ip.bi.@base.application.service.IServiceDescription __n1bd77b804e159a2386697f8c()
        {
            return getServiceDescription();
        }
        
        // Returns getUserContext(); the explicit ISessionSettings.getUserContext below calls it.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::IKVM.Attributes.NameSig("getUserContext","()Ldramevel.ip.bi.base.service.session.ISessionUser;")]
        [global::IKVM.Attributes.LineNumberTable(1)]
        public global::dramevel.ip.bi.@base.service.session.ISessionUser __ne11733f5b334115ca73cf043()
        {
            return getUserContext();
        }
        
        // Returns getSettings(); the explicit IApplication.getSettings below calls it.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::IKVM.Attributes.NameSig("getSettings","()Ldramevel.ip.bi.base.application.IApplicationEnvironment;")]
        [global::IKVM.Attributes.LineNumberTable(1)]
        public global::dramevel.ip.bi.@base.application.IApplicationEnvironment __n1e4d1258e352d069181360b4()
        {
            return getSettings();
        }

        // Each of these explicit interface implementations goes through the matching method above,
        // so every path ends at the same public getter.
        [global::IKVM.Attributes.HideFromJava]
        global::dramevel.ip.bi.@base.application.IApplicationEnvironment global::dramevel.ip.bi.@base.application.IApplication.getSettings()
        {
            return __n1e4d1258e352d069181360b4();
        }

        [global::IKVM.Attributes.HideFromJava]
        global::dramevel.ip.bi.@base.application.IApplication global::dramevel.ip.bi.@base.application.service.IService.getApplication()
        {
            return __n1756ead56718482edca34106();
        }

        [global::IKVM.Attributes.HideFromJava]
        global::dramevel.ip.bi.@base.application.service.IServiceDescription global::dramevel.ip.bi.@base.application.service.IService.getServiceDescription()
        {
            return __n1bd77b804e159a2386697f8c();
        }

        [global::IKVM.Attributes.HideFromJava]
        global::dramevel.ip.bi.@base.service.session.ISessionUser global::dramevel.ip.bi.@base.service.session.ISessionSettings.getUserContext()
        {
            return __ne11733f5b334115ca73cf043();
        }
        #endregion
    }
}

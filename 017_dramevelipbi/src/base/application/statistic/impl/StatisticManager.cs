/*
 * Records statistics for one application as a sequence of application steps, each step holding the
 * events that are started and ended through this manager. The constructor stores the application,
 * its logging location and the calling thread. In profiling mode it also keeps every step in a
 * list that callers get only as a read-only view. startEvent opens a new step when there is none
 * or the current one is finished, and stepClose ends the step and marks backend statistics as
 * stale. loadBIStatisticData fetches backend statistic steps once per step from a service created
 * on first use, and attaches them to application steps with the same UID. ToString, toStringArray
 * and getAbapWorkprocessProperties call it first, and during the clean-up phase event calls get a
 * shared placeholder event.
 */
using System;

namespace dramevel.ip.bi.@base.application.statistic.impl
{
    using dramevel.ip.bi.util.builder.bi;
    using ikvm.@internal;
    using java.lang;
    using java.util;
    using java;
    using dramevel.ip.bi.@base.service.logging;
    using dramevel.ip.bi.@base.service.session;
    using dramevel.ip.bi.@base.application.service;
    
    /// <summary>
    /// Holds per-application step state; currentStep stays null until the first startEvent, so
    /// flushEvents, endEvent with a real event, stepClose outside clean-up and hasEventsForFlush
    /// expect startEvent to have run first.
    /// </summary>
    [IKVM.Attributes.Implements(new string[] {
        "dramevel.ip.bi.base.application.statistic.IStatisticManagerBase"})]
    public sealed class StatisticManager : java.lang.Object, IStatisticManagerBase, IStatisticManager
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
        public static void gfb()
        {
        }

        // Single placeholder event shared by all instances; endEvent recognises it by reference
        // and ignores it.
        private static IStatisticEvent cleanUpEvent;
        // Fixed in the constructor from the session anchor's profiling mode and never changed
        // afterwards.
        private bool profilingActive;
        internal IApplication application;
        internal ILocation loggingLocation;
        // Thread that last opened a step; startEvent refreshes it only when checkThreads allows.
        internal Thread statisticThread;
        // Allocated only in profiling mode, otherwise null; startEvent appends every new step
        // here.
        [IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/base/application/statistic/IStatisticApplicationStep" +
            ";>;")]
        private List applicationSteps;
        // Read-only view over applicationSteps, so steps added later are visible through it; null
        // when profiling is off.
        [IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/base/application/statistic/IStatisticApplicationStep" +
            ";>;")]
        private List applicationStepsUnmodifiable;
        private string sessionUID;
        // True once loadBIStatisticData has run for the current step; stepClose clears it so the
        // next read reloads backend data.
        private bool olapStatisticInSync;
        private bool cleanUpPhase;
        // Step that receives events; replaced by startEvent when it is finished.
        private StatisticApplicationStep currentStep;
        // Sequence number handed to the next step, starting at 0 and incremented once per step.
        private int stepCounter;
        // Pre-incremented before use, so the first profiling handle gets 1; it is never reset
        // between steps.
        private int profilingEventHandleCounter;
        private IStatisticService service;
        // Marks that service creation has been tried, so a null service from createService is not
        // requested again.
        private bool serviceSet;
        // Applied to the service description only if set before the first getService call.
        private string systemAlias;
        // Cached from the service on each load and returned by getAbapWorkprocessProperties.
        private Properties abapWpProperties;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 22, 232, 33, 231, 80, 231, 80, 103, 113, 171, 112, 103, 109, 145 })]
        public StatisticManager(IApplication application)
          : base()
        {
            this.profilingActive = false;
            this.olapStatisticInSync = false;
            this.application = application;
            this.loggingLocation = application.getLoggingLocation();
            // Captures the constructing thread as the initial statistic thread, before any step
            // exists.
            this.statisticThread = Thread.currentThread();
            if (application.getSessionAnchor().useProfilingMode())
            {
                this.profilingActive = true;
                // Initial capacity of 20 steps; the list grows beyond that as needed.
                this.applicationSteps = (List) new ArrayList(20);
                // Wraps the same list rather than a copy, so getApplicationSteps always reflects
                // the steps recorded so far.
                this.applicationStepsUnmodifiable = Collections.unmodifiableList(this.applicationSteps);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 160, 247, 123, 102, 107, 135, 108, 168, 127, 1, 98, 120, 162, 233, 69 })]
        internal bool checkThreads()
        {
            // Reads the thread-check switch from the service description's extended properties; a
            // missing, non-string or empty value means true.
            object value = application.getServiceDescription().getPropertiesExt().get(ApplicationProperties.PROPERTY_CHECK_THREADS_FOR_STATISTICS);
            if (value != null && value is string)
            {
                string s = (string) value;
                if (s.Length > 0)
                {
                    // Only the first character decides the known flags, e.g. "X" or "1" gives true
                    // and "0", "F" or a leading space gives false; anything else, such as "false"
                    // or lowercase "t", goes to parseBoolean, which is true only for "true" in any
                    // case.
                    switch (s[0])
                    {
                        case ' ':
                        case '0':
                        case 'F':
                            return false;
                        
                        case 'x':
                        case 'X':
                        case '1':
                        case 'T':
                            return true;
                        
                        default:
                            return Boolean.parseBoolean(s);
                    }
                }
            }
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 49, 107, 198, 171, 123, 107, 139, 107, 127, 9, 101, 159, 11, 107, 242, 69, 134, 112, 103, 101, 231, 69 })]
        public IStatisticEvent startEvent(StatisticEventType eventType)
        {
            // In the clean-up phase it returns the placeholder before notifying the application or
            // touching any step.
            if (this.cleanUpPhase)
                return dramevel.ip.bi.@base.application.statistic.impl.StatisticManager.cleanUpEvent;
            // The application is told about every event start, not only the ones that open a new
            // step.
            this.application.startApplicationStep();
            if (this.currentStep == null || this.currentStep.isFinished())
            {
                // The statistic thread is re-bound to the caller only when a new step opens and
                // the property allows it.
                if (this.checkThreads())
                    this.statisticThread = Thread.currentThread();
                // The first step gets long.MinValue in place of a previous end, and each later
                // step gets the end value of the step it follows.
                this.currentStep = this.currentStep == null
                    ? new dramevel.ip.bi.@base.application.statistic.impl.StatisticApplicationStep(this, this.stepCounter++, long.MinValue)
                    : new dramevel.ip.bi.@base.application.statistic.impl.StatisticApplicationStep(this, this.stepCounter++, this.currentStep.end);

                // Steps are kept for later reporting only in profiling mode.
                if (this.applicationSteps != null)
                    this.applicationSteps.add((object) this.currentStep);
            }
            // A null type is replaced by the profiling type, or by the remote profiling type while
            // the step's current event is remote.
            if (eventType == null)
                eventType = !this.currentStep.isCurrentEventRemote() ? (StatisticEventType) IStatisticManagerBase.PROFILING_EVENT_TYPE : (StatisticEventType) IStatisticManagerBase.REMOTE_PROFILING_EVENT_TYPE;
            return this.currentStep.startEvent(eventType);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 160, 100, 118, 123, 107, 140, 120, 135 })]
        public IStatisticService getService()
        {
            // Creates the service at most once: serviceSet stays true even if createService
            // returned null, so later calls return null without retrying.
            if (this.service == null && !this.serviceSet)
            {
                // The description is built from the session anchor, and the alias is set before
                // the service is created so the service uses it.
                IStatisticServiceDescription description = (IStatisticServiceDescription) IStatisticService.SERVICE_TYPE.createServiceDescription(this.application.getSessionAnchor());
                if (this.systemAlias != null)
                    description.setSystemAlias(this.systemAlias);
                // Registers this manager as the service's owner; destroy later releases the
                // service with the same owner object.
                this.service = (IStatisticService) description.createService((IServiceManagement) this.application, (object) this);
                this.serviceSet = true;
            }
            return this.service;
        }

        [IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/statistic/IStatisticApplicationStep" +
            ";>;")]
        public List getApplicationSteps()
        {
            // Returns null when profiling is off, because the list is only created in profiling
            // mode.
            return this.applicationStepsUnmodifiable;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 160, 149, 107, 103, 102, 102, 103, 135, 101, 140, 109, 127, 0, 141, 101, 110, 115, 232, 61, 233, 57, 235, 79, 140, 135 })]
        internal void loadBIStatisticData()
        {
            // Skips the reload while in sync, so repeated reporting calls within one step query
            // the service only once.
            if (this.olapStatisticInSync)
                return;
            IStatisticService statisticService = this.getService();
            // With no service the flag is still set below, so later reads within the step do not
            // retry.
            if (statisticService != null)
            {
                // loadNewData refreshes the service before its step list is read.
                statisticService.loadNewData();
                List biStatisticSteps = statisticService.getBIStatisticSteps();
                Iterator iterator = biStatisticSteps.iterator();
                while (iterator.hasNext())
                {
                    IBIStatisticStep step = (IBIStatisticStep) iterator.next();
                    string stepId = step.getStepIds().getStepId();
                    // Only non-empty step IDs are matched, and only when steps are being recorded;
                    // each backend step is compared with every application step, so one ID can be
                    // attached to several steps.
                    if (stepId != null && stepId.Length > 0 && this.applicationStepsUnmodifiable != null)
                    {
                        Iterator iterator2 = this.getApplicationSteps().iterator();
                        while (iterator2.hasNext())
                        {
                            // The cast holds because startEvent adds only StatisticApplicationStep
                            // instances to the list.
                            StatisticApplicationStep statisticApplicationStep = (StatisticApplicationStep) iterator2.next();
                            if (stepId.Equals((object) statisticApplicationStep.getStatisticStepUID()))
                                statisticApplicationStep.setBIStatisticStep(step);
                        }
                    }
                }
                // Replaces the cached work process properties on each load, including with null.
                this.abapWpProperties = statisticService.getAbapWorkprocessProperties();
            }
            this.olapStatisticInSync = true;
        }
        
        public string getStatisticSessionUID()
        {
            return this.sessionUID;
        }

        [IKVM.Attributes.LineNumberTable(51)]
        static StatisticManager()
        {
            // Creates the shared clean-up placeholder once for the whole type.
            cleanUpEvent = new CleanUpStatisticEvent();
        }
        
        internal void setSessionUID(string sessionUID)
        {
            this.sessionUID = sessionUID;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 92, 107, 130, 107, 230, 70, 104, 127, 5, 103, 103 })]
        public IStatisticEvent startProfilingEvent(string eventText)
        {
            // Returns null rather than the placeholder when profiling is off; endEvent accepts
            // null, so callers can pass the result straight back.
            if (!this.profilingActive)
                return (IStatisticEvent) null;
            if (this.cleanUpPhase)
                return cleanUpEvent;
            // A null type lets startEvent choose between the local and the remote profiling type.
            IStatisticEvent @event = this.startEvent((StatisticEventType) null);
            // Each profiling event gets a new handle number, e.g. the third profiling event in a
            // session gets handle 3 even if it is in a new step.
            IStatisticHandle statisticHandle = this.currentStep.getHandle(StatisticHandleType.JAVA_PROFILING, ++this.profilingEventHandleCounter);
            // The caller's text becomes the handle's object name, which is how the event is
            // labelled.
            statisticHandle.setObjectName(eventText);
            @event.setStatisticHandle(statisticHandle);
            return @event;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 117, 113, 193, 108 })]
        public void endEvent(IStatisticEvent @event)
        {
            // Null events (profiling off) and the clean-up placeholder were never registered with
            // a step, so they are ignored.
            if (@event == null || @event == cleanUpEvent)
                return;
            this.currentStep.endEvent(@event);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(180)]
        public IStatisticEvent[] flushEvents()
        {
            // Delegates to the current step; only events of that step are flushed.
            return this.currentStep.flushEvents();
        }
        
        public IStatisticApplicationStep getApplicationStep()
        {
            return (IStatisticApplicationStep) this.currentStep;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 160, 83, 107, 225, 69, 107, 135 })]
        public void stepClose()
        {
            // During clean-up the current step is left open and the sync flag is kept.
            if (this.cleanUpPhase)
                return;
            this.currentStep.endApplicationStep();
            // Marks backend data stale so the next report reloads it for the closed step.
            this.olapStatisticInSync = false;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 160, 116, 107, 146 })]
        public void destroy()
        {
            // Only a service that was actually created is released; with none created nothing
            // happens.
            if (this.service == null)
                return;
            this.application.releaseService((IService) this.service, (object) this);
        }
        
        public bool isProfilingActive()
        {
            return this.profilingActive;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(296)]
        public bool hasEventsForFlush()
        {
            return this.currentStep.hasEventsForFlush();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        [IKVM.Attributes.LineNumberTable(new byte[] { 160, 191, 134, 112, 102, 119, 119, 127, 7, 108, 130, 101, 109, 102, 159, 3, 120, 226, 58, 232, 72 })]
        public override string ToString()
        {
            // Loads backend data first so each step's text includes its attached backend
            // statistics.
            this.loadBIStatisticData();
            // Takes a pooled builder; resolveAndRelease at the end returns the text and gives the
            // builder back.
            BiStringBuilder biStringBuilder = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(StatisticManager).TypeHandle));
            Date date = new Date();
            biStringBuilder.append("Statistic data: ").append(date.ToString());
            biStringBuilder.append("\nSession UID: ").append(this.getStatisticSessionUID());
            biStringBuilder.append("\n\n").append(this.getApplicationSteps().size()).append(" application steps");
            Iterator iterator = this.getApplicationSteps().iterator();
            // The first step has no user wait line; e.g. with three steps the output is step 1,
            // wait before step 2, step 2, wait before step 3, step 3.
            int first = 1;
            while (iterator.hasNext())
            {
                IStatisticApplicationStep statisticApplicationStep = (IStatisticApplicationStep) iterator.next();
                if (first == 0)
                    biStringBuilder.append("\n\nUser wait time (idle time between user interactions): ").append(statisticApplicationStep.getUserWaitRuntime()).append(" ms");
                biStringBuilder.append("\n\n").append(statisticApplicationStep.ToString());
                first = 0;
            }
            return biStringBuilder.resolveAndRelease();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Signature("(I)Ljava/util/ArrayList<Ljava/lang/String;>;")]
        [IKVM.Attributes.LineNumberTable(new byte[] { 160, 215, 134, 134, 159, 7, 172, 101, 140, 232, 61, 232, 69 })]
        public ArrayList toStringArray(int withTimeInMs)
        {
            // Loads backend data first so each step's lines include its attached backend
            // statistics.
            this.loadBIStatisticData();
            ArrayList arrayList = new ArrayList();
            // The first entry is the step count, e.g. "Application steps: 3", and each step then
            // appends its own lines to the same list.
            arrayList.add((object) new StringBuilder("Application steps: ").append(this.getApplicationSteps().size()).ToString());
            Iterator iterator = this.getApplicationSteps().iterator();
            while (iterator.hasNext())
            {
                IStatisticApplicationStep statisticApplicationStep = (IStatisticApplicationStep) iterator.next();
                // withTimeInMs is passed through unchanged to each step.
                statisticApplicationStep.toStringArray((ArrayList) arrayList, withTimeInMs);
            }
            return arrayList;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 160, 237, 102 })]
        public Properties getAbapWorkprocessProperties()
        {
            // Loads first so the properties belong to the current step; the result is null when no
            // service exists.
            this.loadBIStatisticData();
            return this.abapWpProperties;
        }
        
        public void setSystemAlias(string systemAlias)
        {
            // Takes effect only if called before the first getService, since the alias is read
            // when the service is created.
            this.systemAlias = systemAlias;
        }
    }
}

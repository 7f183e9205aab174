/*
 * Represents one named data area on a backend reached through remote function calls. It can create
 * the area with optional properties, send SAVE, RESET and REFRESH style commands, push planning
 * state for its registered consumers, and close the area on destroy. Each registered consumer that
 * is itself an RfcService gets the nested FunctionListener attached to its proxy. Every function
 * that consumer runs then gets this area's name stamped in before it runs, and its results are
 * read after it runs to update the shared change flags, notify out-of-sync consumers and raise
 * events. isApplicable must succeed before name and functionListener exist, and setupService must
 * run before any event method, because it creates the event helper.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.dataarea {
    using System;

    [IKVM.Attributes.ImplementsAttribute(new string[] {
        "dramevel.ip.bi.bics.dataaccess.resource.bi.dataarea.IDataAreaBase", 
        "dramevel.ip.bi.base.event.IEventSourceBase"})]
    [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/service/RfcService<Lcom/sap/ip/bi/bics/dataaccess" +
        "/consumer/dataarea/IDataArea;>;Lcom/sap/ip/bi/bics/dataaccess/resource/bi/dataar" +
        "ea/IDataAreaBase;Lcom/sap/ip/bi/base/event/IEventSourceBase;")]
    public class DataArea : dramevel.ip.bi.@base.application.service.RfcService, dramevel.ip.bi.bics.dataaccess.resource.bi.dataarea.IDataAreaBase, dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataArea, dramevel.ip.bi.@base.application.service.ISystemService, dramevel.ip.bi.@base.application.service.IServiceBase, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunctionListener, dramevel.ip.bi.@base.@event.IEventSourceBase, dramevel.ip.bi.@base.@event.IEventSource {
        
        // Function name that execute uses to send every command string (SAVE, RESET, REFRESH and
        // the enum-based commands) as I_COMMAND.
        private static string RFC_FUNCTION = "BICS_CONS_DATA_AREA_COMMAND";
        
        // Function called by synchronizePlanningState with a table of consumer handles, only when
        // a sync is needed or forced.
        private static string RFC_FUNCTION_PLAN_SYNC = "BICS_CONS_DATA_AREA_PLAN_SYNC";
        
        // Used twice: checkProperties looks it up only to learn whether the backend offers it, and
        // create looks it up again to run it.
        private static string RFC_FUNCTION_CREATE = "BICS_CONS_CREATE_DATA_AREA";
        
        // Function destroy runs to close the area, and only when its importing parameters have an
        // I_DATA_PROVIDER_NAME field.
        private static string RFC_FUNCTION_CLOSE = "BICS_PROV_CLOSE";
        
        // Registered consumers in registration order. The nested FunctionListener reads this list
        // directly, and destroy empties it from the end. The constructor gives it an initial
        // capacity of 10, which is only a starting size because the list grows as consumers are
        // added.
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)16)]
        [IKVM.Attributes.SignatureAttribute("Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/consumer/dataarea/IDataAre" +
            "aAwareness;>;")]
        internal java.util.ArrayList listener;
        
        // Written only by FunctionListener.doPostProcessing from the E_DATA_AREA_CONTAINS_DATA
        // export and read by hasChangedData. Each change of its value raises STATE_CHANGED.
        internal bool containsChangedData = false;
        
        // Set as the last step of destroy. From then on the doPreProcessing and doPostProcessing
        // overrides return at once.
        private bool destroyed = false;
        
        // DEFAULT means the backend has not been probed yet. checkProperties replaces it with TRUE
        // or FALSE the first time it runs, and keeps that answer afterwards.
        private dramevel.ip.bi.util.TriStateBool propertiesSupported = dramevel.ip.bi.util.TriStateBool.DEFAULT;
        
        // Becomes true after a successful create and also whenever any consumer registers.
        // create(false) throws while it is true.
        private bool created = false;
        
        // Created by setupService. Every raiseEvent, registration and enumeration method delegates
        // to it, so none of them may run before setupService.
        private dramevel.ip.bi.@base.@event.IEventSourceHelper eventSourceHelper;
        
        // Built lazily by getCreationProperties, and only when the backend supports creation
        // properties. create reads it without a null check, so getCreationProperties must have
        // returned a non-null value before create is called.
        private DataAreaProperties properties;
        
        // Taken from the service description in isApplicable. It is sent as I_DATA_AREA in create
        // and in consumer calls, and as I_DATA_PROVIDER_NAME on close.
        internal string name;
        
        // Non-null only when create received work status metadata whose AVAILABLE flag is true.
        // supportsWorkStatus and getWorkStatusManager depend on whether it is set.
        private dramevel.ip.bi.bics.dataaccess.resource.impl.bi.dataarea.workstatus.WorkStatusManager workStatusManager;
        
        // A single instance, created in isApplicable, that is added to and removed from consumer
        // proxies by reference. It is also called from this class's own pre- and post-processing
        // hooks.
        private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunctionListener functionListener;
        
        // Set by dataAreaAwarenessRestartNotification so that the next synchronizePlanningState
        // calls the backend even when no consumer reports a need. It is cleared only after that
        // call succeeds.
        private bool forcePlanningSync;
        
        // Set by FunctionListener when a function returns document IDs or reports deleted
        // comments. Cleared by the plain saveData and resetData, and by the DOC_SAVE and DOC_RESET
        // commands.
        protected internal bool hasChangeDocument = false;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName()]
        public static void initializeClass() {
        }
        
        // Probes the backend at most once per instance: a null result from the graceful lookup of
        // the create function is recorded as FALSE, and any other result as TRUE. Later calls skip
        // the round trip because the tri-state is no longer DEFAULT.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                40, 
                112, 
                117, 
                107, 
                101, 
                171})]
        private void checkProperties() {
            if ((propertiesSupported == dramevel.ip.bi.util.TriStateBool.DEFAULT)) {
                if ((this.getRfcProxy().createFunctionWithGracefulFailure(RFC_FUNCTION_CREATE) != null)) {
                    this.propertiesSupported = dramevel.ip.bi.util.TriStateBool.TRUE;
                }
                else {
                    this.propertiesSupported = dramevel.ip.bi.util.TriStateBool.FALSE;
                }
            }
        }
        
        // Creates the area on the backend under the current name with the properties from
        // getCreationProperties. It returns false when the backend sets E_DATA_AREA_ERROR, and
        // true otherwise. With ignoreAlreadyCreated false, a second call (or a call after any
        // consumer registered) throws UnsupportedOperationException. With true, the creation is
        // sent again. On success it may also build the work status manager from the returned
        // metadata.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 
                112, 
                67, 
                113, 
                139, 
                113, 
                103, 
                113, 
                108, 
                112, 
                155, 
                127, 
                1, 
                150, 
                118, 
                118, 
                103, 
                104, 
                110, 
                103, 
                130, 
                103, 
                113, 
                110, 
                113, 
                211})]
        public virtual bool create(bool ignoreAlreadyCreated) {
            // The conversion gives 1 for true and 0 for false, so the test below reads as "already
            // created and not told to ignore that": created true with ignoreAlreadyCreated false
            // throws, while created true with ignoreAlreadyCreated true proceeds.
            int ignoreCreated = System.Convert.ToInt32(ignoreAlreadyCreated);
            if ((this.created == true) && (ignoreCreated == 0)) {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            // The non-graceful lookup is used here, so a backend without the create function fails
            // here instead of yielding null as in checkProperties.
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction rfcFunction = this.getRfcProxy().createFunctionWithoutGracefulFailure(RFC_FUNCTION_CREATE);
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importingParameters = rfcFunction.getImportingParameters();
            importingParameters.set("I_DATA_AREA", this.name);
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure = importingParameters.getStructure("I_S_PROPERTIES");
            // Value locking is optional. When it is set, its key is what the backend receives as
            // BACKEND_CELL_LOCKING.
            if ((this.properties.getValueLocking() != null)) {
                structure.set("BACKEND_CELL_LOCKING", this.properties.getValueLocking().getKey());
            }
            // CLIENT_NAME is filled only when the backend's properties structure has that field
            // and a runtime license is set. Otherwise the field is left untouched.
            if ((structure.hasField("CLIENT_NAME") 
                        && (this.properties.getRuntimeLicense() != null))) {
                structure.set("CLIENT_NAME", this.properties.getRuntimeLicense());
            }
            // Environment and model are written unconditionally, whatever values the properties
            // hold.
            structure.set("ENVIRONMENT", this.properties.getEnvironment());
            structure.set("MODEL", this.properties.getModel());
            rfcFunction.execute();
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure exportingParameters = rfcFunction.getExportingParameters();
            int hasError = System.Convert.ToInt32(exportingParameters.getBoolean("E_DATA_AREA_ERROR"));
            // On a backend error, the created flag and the work status manager stay as they were
            // before this call.
            if ((hasError != 0)) {
                return false;
            }
            this.created = true;
            // A work status manager is built only when the export has the metadata structure and
            // its AVAILABLE flag is true. In every other case supportsWorkStatus keeps its
            // previous answer.
            if (exportingParameters.hasField("E_S_WS_META_DATA")) {
                dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure2 = exportingParameters.getStructure("E_S_WS_META_DATA");
                if (structure2.getBoolean("AVAILABLE")) {
                    dramevel.ip.bi.bics.dataaccess.resource.impl.bi.dataarea.workstatus.WorkStatusManager.jer();
                    this.workStatusManager = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.dataarea.workstatus.WorkStatusManager(this, structure2);
                }
            }
            return true;
        }
        
        // Reports true only once create has received work status metadata marked AVAILABLE.
        public virtual bool supportsWorkStatus() {
            if ((this.workStatusManager != null)) {
                return true;
            }
            return false;
        }
        
        // Removes the consumer from the list and, when it is an RfcService, detaches the shared
        // function listener from its proxy. The detach happens even if the consumer was not in the
        // list.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                160, 
                214, 
                109, 
                107, 
                103, 
                145})]
        public virtual void unregisterDataChangedListener(dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataAreaAwareness @object) {
            this.listener.remove(@object);
            if ((@object is dramevel.ip.bi.@base.application.service.RfcService)) {
                dramevel.ip.bi.@base.application.service.RfcService rfcService = ((dramevel.ip.bi.@base.application.service.RfcService)(@object));
                rfcService.getRfcProxy().removeFunctionListener(this.functionListener);
            }
        }
        
        private void resetHasChangeDocument() {
            this.hasChangeDocument = false;
        }
        
        // Runs the command function with the given text as I_COMMAND. The string returned by
        // execute is not read here, whereas synchronizePlanningState turns a non-null return into
        // an exception.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                160, 
                82, 
                113, 
                103, 
                108, 
                103})]
        private void execute(string command) {
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction rfcFunction = this.getRfcProxy().createFunctionWithoutGracefulFailure(RFC_FUNCTION);
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importingParameters = rfcFunction.getImportingParameters();
            importingParameters.set("I_COMMAND", command);
            rfcFunction.execute();
        }
        
        // Returns the manager built by create, and throws UnsupportedOperationException when none
        // exists, for example before create or when the backend reported no work status.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                114, 
                107, 
                139})]
        public virtual dramevel.ip.bi.bics.dataaccess.resource.impl.bi.dataarea.workstatus.WorkStatusManager getWorkStatusManager() {
            if (!this.supportsWorkStatus()) {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
            }
            return this.workStatusManager;
        }
        
        // Probes support first, then creates the properties object on the first call when support
        // is TRUE. Example: when support is FALSE and nothing was created, the result is null.
        // When support is TRUE, the first call creates the object and later calls return that same
        // object.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                51, 
                102, 
                123, 
                140})]
        public virtual DataAreaProperties getCreationProperties() {
            this.checkProperties();
            if ((this.propertiesSupported.getBoolean() 
                        && (this.properties == null))) {
                this.properties = new DataAreaProperties(this);
            }
            return this.properties;
        }
        
        static DataArea() {}
        
        // Creates the consumer list and puts the state flags back to their defaults. name,
        // functionListener and eventSourceHelper stay unset until isApplicable and setupService
        // run.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 
                179, 
                232, 
                74, 
                141, 
                199, 
                231, 
                72, 
                203, 
                231, 
                36})]
        public DataArea() {
            this.created = false;
            this.listener = new java.util.ArrayList(10);
            this.containsChangedData = false;
            this.destroyed = false;
            this.propertiesSupported = dramevel.ip.bi.util.TriStateBool.DEFAULT;
        }
        
        // After the base setup, creates the event helper bound to the session anchor and to this
        // instance as the event source. The event methods below depend on this helper.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                24, 
                107, 
                114})]
        [IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/application/service/IServiceDescription<*>;Lcom/sap/ip/bi/" +
            "base/application/service/IServiceManagement;Lcom/sap/ip/bi/base/application/IA" +
            "pplicationBase;Lcom/sap/ip/bi/base/application/service/IServiceResourceDescript" +
            "ion;)V")]
        public override void setupService(dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription, dramevel.ip.bi.@base.application.service.IServiceManagement serviceManagement, dramevel.ip.bi.@base.application.IApplicationBase application, dramevel.ip.bi.@base.application.service.IServiceResourceDescription systemDescription) {
            base.setupService(serviceDescription, serviceManagement, application, systemDescription);
            this.eventSourceHelper = dramevel.ip.bi.@base.@event.impl.EventSourceHelperStandalone.createEventSourceHelper(this.getSessionAnchor(), this);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                30, 
                102})]
        public override void initialization() {
            base.initialization();
        }
        
        // May trigger the one-time backend probe, then reports the cached answer.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                35, 
                102})]
        public virtual bool supportsCreationProperties() {
            this.checkProperties();
            return this.propertiesSupported.getBoolean();
        }
        
        // True only after getCreationProperties has created the properties object. It never probes
        // the backend.
        public virtual bool hasCreationProperties() {
            if ((this.properties != null)) {
                return true;
            }
            return false;
        }
        
        // The strict form of create: it throws UnsupportedOperationException when the area is
        // already marked created.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(((ushort)(115)))]
        public virtual bool create() {
            return this.create(false);
        }
        
        public virtual bool isCreated() {
            return this.created;
        }
        
        public virtual string getName() {
            return this.name;
        }
        
        // When the base check passes, caches the area name from the service description, cast to
        // IDataAreaServiceDescription, and creates the function listener. When the check fails,
        // neither field is touched.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                127, 
                107, 
                118, 
                108, 
                130})]
        public override bool isApplicable() {
            if (base.isApplicable()) {
                this.name = ((dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataAreaServiceDescription)(this.getServiceDescription())).getName();
                this.functionListener = new FunctionListener(this);
                return true;
            }
            return false;
        }
        
        public virtual bool hasChangedData() {
            return this.containsChangedData;
        }
        
        // Shuts down in dependency order: the work status manager, then every consumer (detaching
        // the function listener from their proxies), then the backend close call, then the base
        // service. Only after all of that is destroyed set, so the pre- and post-processing hooks
        // stay active during the close call.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                160, 
                90, 
                107, 
                171, 
                107, 
                115, 
                55, 
                232, 
                70, 
                113, 
                103, 
                112, 
                113, 
                167, 
                102, 
                103})]
        public override void destroy() {
            if ((this.workStatusManager != null)) {
                this.workStatusManager.destroy();
            }
            if ((this.listener != null)) {
                // Walks backwards because each unregister removes an entry. With three consumers,
                // i runs 2, 1, 0, so removing a later entry never shifts an index that has not
                // been visited yet.
                for (int i = (this.listener.size() - 1); (i >= 0); i = (i + -1)) {
                    this.unregisterDataChangedListener(((dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataAreaAwareness)(this.listener.get(i))));
                }
            }
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction rfcFunction = this.getRfcProxy().createFunctionWithoutGracefulFailure(RFC_FUNCTION_CLOSE);
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importingParameters = rfcFunction.getImportingParameters();
            // The close call is skipped entirely when the backend's function has no
            // I_DATA_PROVIDER_NAME field.
            if (importingParameters.hasField("I_DATA_PROVIDER_NAME")) {
                importingParameters.set("I_DATA_PROVIDER_NAME", this.name);
                rfcFunction.execute();
            }
            base.destroy();
            this.destroyed = true;
        }
        
        // Clears the change-document flag before the call, so a failing SAVE still leaves the flag
        // cleared.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                160, 
                114, 
                102, 
                107})]
        public virtual void saveData() {
            this.resetHasChangeDocument();
            this.execute("SAVE");
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                160, 
                120, 
                102, 
                107})]
        public virtual void resetData() {
            this.resetHasChangeDocument();
            this.execute("RESET");
        }
        
        // Unlike save and reset, refreshing leaves the change-document flag as it is.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                160, 
                126, 
                107})]
        public virtual void refreshData() {
            this.execute("REFRESH");
        }
        
        public override bool isShareable() {
            return true;
        }
        
        // Pushes planning state to the backend for the registered consumers that support it.
        // Consumers that report isPlanningSyncNeeded make the backend call necessary, and
        // consumers that want notification sync their local state first and are sent as handle
        // rows. Example: A needs a sync but wants no notification, and B wants notification but
        // needs no sync. The call is made with one row holding B's unique ID. If neither needs a
        // sync and nothing is forced, B still syncs locally but the backend is not called.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                160, 
                136, 
                123, 
                193, 
                98, 
                102, 
                103, 
                109, 
                203, 
                104, 
                108, 
                162, 
                140, 
                103, 
                233, 
                50, 
                242, 
                84, 
                145, 
                178, 
                105, 
                110, 
                130, 
                123, 
                105, 
                115, 
                233, 
                61, 
                233, 
                71, 
                105, 
                103, 
                146, 
                135})]
        public virtual void synchronizePlanningState() {
            // With no consumers there is nothing to collect, so even a pending forced sync waits
            // until a consumer exists.
            if (((this.listener == null) 
                        || (this.listener.size() == 0))) {
                return;
            }
            bool syncNeeded = false;
            java.util.ArrayList arrayList = new java.util.ArrayList();
            for (int i = 0; (i < this.listener.size()); i = (i + 1)) {
                object entry = this.listener.get(i);
                if ((entry is dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataAreaPlanningStateSyncSupport)) {
                    dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataAreaPlanningStateSyncSupport dataAreaPlanningStateSyncSupport = ((dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataAreaPlanningStateSyncSupport)(entry));
                    if (dataAreaPlanningStateSyncSupport.isPlanningSyncNeeded()) {
                        syncNeeded = true;
                    }
                    // The local sync happens during collection, before it is known whether the
                    // backend call will follow.
                    if (dataAreaPlanningStateSyncSupport.needsPlanningSyncNotification()) {
                        dataAreaPlanningStateSyncSupport.syncStateForPlanning();
                        arrayList.add(dataAreaPlanningStateSyncSupport);
                    }
                }
            }
            if (syncNeeded || this.forcePlanningSync) {
                dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction rfcFunction = this.getRfcProxy().createFunctionWithoutGracefulFailure(RFC_FUNCTION_PLAN_SYNC);
                dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure tablesParameters = rfcFunction.getTablesParameters();
                dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table = tablesParameters.getTable("I_T_DATA_PROVIDER_HANDLE");
                for (java.util.Iterator iterator = arrayList.iterator(); iterator.hasNext(); ) {
                    dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataAreaPlanningStateSyncSupport dataAreaPlanningStateSyncSupport2 = ((dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataAreaPlanningStateSyncSupport)(iterator.next()));
                    dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure newStructure = table.createNewStructureOfTableRowType();
                    newStructure.set("HANDLE", dataAreaPlanningStateSyncSupport2.getUniqueID());
                    table.appendRow(newStructure);
                }
                // A non-null string from execute is treated as an error and thrown as
                // BicsProgrammErrorException.
                string error = rfcFunction.execute();
                if ((error != null)) {
                    dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
                    throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException(error));
                }
                // Reached only after a successful call. A thrown error leaves a forced sync
                // pending for the next attempt.
                this.forcePlanningSync = false;
            }
        }
        
        // Forces the next planning sync, but only for a consumer that is registered here, supports
        // planning sync and wants sync notifications. Any other consumer changes nothing.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                160, 
                190, 
                113, 
                139, 
                112, 
                199})]
        public virtual void dataAreaAwarenessRestartNotification(dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataAreaAwareness @object) {
            if ((this.listener.contains(@object) 
                        && ((@object is dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataAreaPlanningStateSyncSupport) 
                        && ((dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataAreaPlanningStateSyncSupport)(@object)).needsPlanningSyncNotification()))) {
                this.forcePlanningSync = true;
            }
        }
        
        // Adds the consumer (the list does not reject duplicates) and attaches the shared function
        // listener when it is an RfcService. It also marks the area created, so a later
        // create(false) throws.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                160, 
                202, 
                141, 
                107, 
                103, 
                177, 
                103})]
        public virtual void registerDataChangedListener(dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataAreaAwareness @object) {
            this.listener.add(@object);
            if ((@object is dramevel.ip.bi.@base.application.service.RfcService)) {
                dramevel.ip.bi.@base.application.service.RfcService rfcService = ((dramevel.ip.bi.@base.application.service.RfcService)(@object));
                rfcService.getRfcProxy().addFunctionListener(this.functionListener);
            }
            this.created = true;
        }
        
        // Hook for functions run on this area's own proxy. After destroy it does nothing.
        // Otherwise the base processing runs first, then the listener stamps the area name.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                160, 
                224, 
                107, 
                193, 
                135, 
                108})]
        public override void doPreProcessing(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function) {
            if (this.destroyed) {
                return;
            }
            base.doPreProcessing(function);
            this.functionListener.doPreProcessing(function);
        }
        
        // Same pattern after execution: it is skipped once destroyed, and otherwise the base runs
        // first and then the listener reads the results into this area's flags.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                160, 
                237, 
                107, 
                193, 
                135, 
                108})]
        public override void doPostProcessing(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function) {
            if (this.destroyed) {
                return;
            }
            base.doPostProcessing(function);
            this.functionListener.doPostProcessing(function);
        }
        
        // The raiseEvent overloads, the listener registration methods and getEventRegistrations
        // all delegate to the helper created in setupService.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                160, 
                252, 
                108})]
        public virtual void raiseEvent(dramevel.ip.bi.@base.@event.IEvent @event) {
            this.eventSourceHelper.raiseEvent(@event);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                161, 
                1, 
                108})]
        public virtual void raiseEvent(dramevel.ip.bi.@base.@event.EventType eventType) {
            this.eventSourceHelper.raiseEvent(eventType);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                161, 
                6, 
                109})]
        public virtual void raiseEvent(dramevel.ip.bi.@base.@event.EventType eventType, object data) {
            this.eventSourceHelper.raiseEvent(eventType, data);
        }
        
        // The listener parameter hides the consumer-list field of the same name. It goes only to
        // the event helper.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                161, 
                11, 
                109})]
        public virtual void registerEventListener(dramevel.ip.bi.@base.@event.EventType eventType, dramevel.ip.bi.@base.@event.IEventListener listener) {
            this.eventSourceHelper.registerEventListener(eventType, listener);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                161, 
                16, 
                109})]
        public virtual void unregisterEventListener(dramevel.ip.bi.@base.@event.EventType eventType, dramevel.ip.bi.@base.@event.IEventListener listener) {
            this.eventSourceHelper.unregisterEventListener(eventType, listener);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(((ushort)(391)))]
        public virtual dramevel.ip.bi.@base.@event.EventRegistrationEnumeration getEventRegistrations() {
            return this.eventSourceHelper.getEventRegistrations();
        }
        
        // Sends the command's string form as I_COMMAND. Only DOC_SAVE clears the change-document
        // flag, so any other save command leaves hasChangedDocuments unchanged.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                161, 
                92, 
                107, 
                134, 
                108})]
        public virtual void saveData(dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataArea.SaveCommand command) {
            if ((command == dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataArea.SaveCommand.DOC_SAVE)) {
                this.resetHasChangeDocument();
            }
            this.execute(command.ToString());
        }
        
        public virtual bool hasChangedDocuments() {
            return this.hasChangeDocument;
        }
        
        // Mirrors saveData(SaveCommand): only DOC_RESET clears the change-document flag before the
        // command is sent.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                161, 
                105, 
                107, 
                134, 
                108})]
        public virtual void resetData(dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataArea.ResetCommand command) {
            if ((command == dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataArea.ResetCommand.DOC_RESET)) {
                this.resetHasChangeDocument();
            }
            this.execute(command.ToString());
        }
        
        // Asks the capability service of the system description whether the BW_CLIENT_LICENSE_INFO
        // capability is supported. No call is made to the data area itself.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(((ushort)(487)))]
        public virtual bool supportsClientLicenseInfo() {
            return this.getSystemDescription().getCapabilityService().isSupported(dramevel.ip.bi.bics.dataaccess.resource.bi.@base.BWProviderCapability.BW_CLIENT_LICENSE_INFO);
        }
        
        // Returns the work status manager typed as the consumer interface. The explicit
        // IDataArea.getWorkStatusManager below is routed through it, so it shares the exception
        // when work status is unsupported.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(((ushort)(1)))]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.NameSigAttribute("getWorkStatusManager", "()Ldramevel.ip.bi.bics.dataaccess.consumer.dataarea.workstatus.IWorkStatusManag" +
            "er;")]
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)(4161))]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.dataarea.workstatus.IWorkStatusManager __n9b2a9768e9fffc2e1a1c79d3() {
            return this.getWorkStatusManager();
        }
        
        // Returns getCreationProperties typed as the consumer interface, including its null result
        // when properties are unsupported. The explicit IDataArea.getCreationProperties routes
        // through it.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(((ushort)(1)))]
        [IKVM.Attributes.NameSigAttribute("getCreationProperties", "()Ldramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataAreaProperties;")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)(4161))]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataAreaProperties __nc00843640201b7effb2caa39() {
            return this.getCreationProperties();
        }
        
        [IKVM.Attributes.HideFromJavaAttribute()]
        dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataAreaProperties dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataArea.getCreationProperties() {
            return this.__nc00843640201b7effb2caa39();
        }
        
        [IKVM.Attributes.HideFromJavaAttribute()]
        dramevel.ip.bi.bics.dataaccess.consumer.dataarea.workstatus.IWorkStatusManager dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataArea.getWorkStatusManager() {
            return this.__n9b2a9768e9fffc2e1a1c79d3();
        }
        
        [IKVM.Attributes.HideFromJavaAttribute()]
        dramevel.ip.bi.@base.application.IApplication dramevel.ip.bi.@base.application.service.IService.getApplication() {
            return this.__n1756ead56718482edca34106();
        }
        
        // Listener shared between this area's own hooks and every consumer proxy it is attached
        // to. It writes the area's containsChangedData and hasChangeDocument fields and reads the
        // consumer list directly through the back reference.
        [IKVM.Attributes.ImplementsAttribute(new string[] {
            "dramevel.ip.bi.base.application.service.rfcproxy.IRfcFunctionListener"})]
        [IKVM.Attributes.InnerClassAttribute(null, ((IKVM.Attributes.Modifiers)(0)))]
        [IKVM.Attributes.SourceFileAttribute("DataArea.java")]
        internal sealed class FunctionListener : java.lang.Object, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunctionListener {
            
            // Set once by the constructor. All state this listener changes belongs to this
            // DataArea.
            [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)(4112))]
            internal DataArea dataArea;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(((ushort)(394)))]
            internal FunctionListener(DataArea dataArea) {
                this.dataArea = dataArea;
            }
            
            // Reads a finished function's results into the area. A change in the contains-data
            // flag raises STATE_CHANGED. A non-empty out-of-sync table notifies the consumers it
            // names and raises DATA_CHANGED. Returned document IDs or deleted comments set the
            // change-document flag. Every check is guarded by hasField, so functions without these
            // fields leave the area untouched.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    161, 
                    30, 
                    103, 
                    112, 
                    108, 
                    113, 
                    108, 
                    240, 
                    69, 
                    103, 
                    112, 
                    108, 
                    127, 
                    3, 
                    102, 
                    146, 
                    109, 
                    167, 
                    104, 
                    121, 
                    115, 
                    231, 
                    61, 
                    236, 
                    71, 
                    168, 
                    208, 
                    112, 
                    108, 
                    108, 
                    172, 
                    112, 
                    109, 
                    103, 
                    172})]
            public void doPostProcessing(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function) {
                // The local named importingParameters holds the exporting parameters, and every
                // field read through it below is an export.
                dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importingParameters = function.getExportingParameters();
                dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure tablesParameters;
                if (importingParameters.hasField("E_DATA_AREA_CONTAINS_DATA")) {
                    int containsData = System.Convert.ToInt32(importingParameters.getBoolean("E_DATA_AREA_CONTAINS_DATA"));
                    // STATE_CHANGED is raised only on a change of value. Example: the flag is
                    // false and the export says true, so the flag becomes true and the event
                    // fires. A later export of true again changes nothing and raises no event.
                    if ((System.Convert.ToInt32(this.dataArea.containsChangedData) != containsData)) {
                        this.dataArea.containsChangedData = (containsData != 0);
                        this.dataArea.raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
                    }
                }
                tablesParameters = function.getTablesParameters();
                if (tablesParameters.hasField("E_T_OUT_OF_SYNC_DP")) {
                    dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table = tablesParameters.getTable("E_T_OUT_OF_SYNC_DP");
                    // Consumers are matched only when both the table and the consumer list are
                    // non-empty. In that case DATA_CHANGED fires once after all rows are
                    // processed, even when no NAME matched any consumer.
                    if ((table.size() > 0)) {
                        if ((this.dataArea.listener.size() > 0)) {
                            table.firstRow();
                            // The consumer count is read once, before the rows are walked.
                            int count = this.dataArea.listener.size();
                            // firstRow positions the table on the first row before this loop, and
                            // the loop runs until nextRow returns false. Each NAME is compared
                            // with every consumer's unique name, and each match is notified, once
                            // per matching row.
                            do {
                                string @string = table.getString("NAME");
                                if ((@string != null)) {
                                    for (int i = 0; (i < count); i = (i + 1)) {
                                        dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataAreaAwareness dataAreaAwareness = ((dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataAreaAwareness)(this.dataArea.listener.get(i)));
                                        if (@string.Equals(dataAreaAwareness.getUniqueName())) {
                                            dataAreaAwareness.dataChangedNotification();
                                        }
                                    }
                                }
                            }
                            while (table.nextRow());
                            this.dataArea.raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.DATA_CHANGED);
                        }
                    }
                }
                // Any non-empty document ID table sets the flag. Nothing here clears it, so it
                // stays set until a save or reset clears it.
                if (importingParameters.hasField("E_T_DOCIDS")) {
                    dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable docIds = importingParameters.getTable("E_T_DOCIDS");
                    if ((docIds.size() > 0)) {
                        this.dataArea.hasChangeDocument = true;
                    }
                }
                // A true E_COMMENTS_DELETED export also marks change documents, in the same way as
                // returned document IDs.
                if (importingParameters.hasField("E_COMMENTS_DELETED")) {
                    int commentsDeleted = System.Convert.ToInt32(importingParameters.getBoolean("E_COMMENTS_DELETED"));
                    if ((commentsDeleted != 0)) {
                        this.dataArea.hasChangeDocument = true;
                    }
                }
            }
            
            // Stamps this area's name into any function that has an I_DATA_AREA importing field,
            // so consumer calls address this data area. Functions without that field pass through
            // unchanged.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    161, 
                    82, 
                    103, 
                    112, 
                    150})]
            public void doPreProcessing(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function) {
                dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importingParameters = function.getImportingParameters();
                if (importingParameters.hasField("I_DATA_AREA")) {
                    importingParameters.set("I_DATA_AREA", this.dataArea.name);
                }
            }
        }
    }
}

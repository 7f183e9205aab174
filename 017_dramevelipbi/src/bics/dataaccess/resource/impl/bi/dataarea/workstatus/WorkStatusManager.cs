/*
 * Reads, sets and cancels work statuses of a data area through three remote functions, using
 * metadata that describes the data area's dimensions and hierarchies. The first call that needs
 * the selector runs initializeSelector, which builds a selector from that metadata. It splits the
 * characteristics into one driver and the remaining lock characteristics, assigns hierarchies and
 * builds per-characteristic selection capabilities. Each read or set validates contexts against
 * those capabilities, then fills context and hierarchy tables for the remote call. setWorkStatus
 * only buffers context/status pairs in a map that submit later sends, and the submitted flag
 * decides whether submit calls the remote function at all.
 */
using System.ComponentModel;
using java;
using java.lang;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea.workstatus;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;
using IComponent = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent;


namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.dataarea.workstatus {
    public class WorkStatusManager : RfcService
                                   , IWorkStatusManager 
                                   , IDestructible
    {
        // Runs the static initializer of this class.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void jer()
        {
        }

        /// <summary>
        /// Remote function names for reading, setting and cancelling work statuses; the static
        /// constructor assigns them.
        /// </summary>
        private static /*final*/ string RFC_FUNCTION_GET;
        private static /*final*/ string RFC_FUNCTION_SET;
        private static /*final*/ string RFC_FUNCTION_CANCEL;
        
        /// <summary>
        /// True at construction and after a successful submit or cancel; a read that passes context
        /// validation clears it, which is what lets submit reach the remote call.
        /// </summary>
        private bool submitted;
        /// <summary>
        /// Guards initializeSelector; it is set only after every step there succeeds, and
        /// resetWorkStatusSelector clears it.
        /// </summary>
        private bool initialized;
        
        private DataArea dataArea;
        /// <summary>
        /// Metadata structure read for INFO_PROVIDER and the DIMENSIONS and HIERARCHIES tables.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IRfcStructure metaData;
        private ISelector selector;
        
        /// <summary>
        /// Characteristic of the DIMENSIONS row flagged DRIVER_DIMENSION; if several rows are
        /// flagged, the last one wins.
        /// </summary>
        private ICharacteristic driverCharacteristic;
        /// <summary>
        /// Every selector characteristic except the driver, compared by reference.
        /// </summary>
        private IModifiableListBase lockCharacteristics;
        private IMdHierarchy driverHierarchy;
        
        /// <summary>
        /// Maps each characteristic without structures to its SelectionCapabilities, keyed by the
        /// characteristic object.
        /// </summary>
        private Map selectionCapabilities; 
        
        /// <summary>
        /// Pending statuses keyed by context; putting an equal context again replaces its status.
        /// Null until the first setWorkStatus and again after submit succeeds or cancel runs.
        /// </summary>
        private Map setter;

        
        static WorkStatusManager() {
            RFC_FUNCTION_GET         = "BICS_CONS_GET_WORKSTATUS";
            RFC_FUNCTION_SET         = "BICS_CONS_SET_WORKSTATUS";
            RFC_FUNCTION_CANCEL      = "BICS_CONS_CANCEL_WORKSTATUS";
        }
        
        /// <summary>
        /// Every getter here calls initializeSelector first, so the first access builds the
        /// selector and all derived state.
        /// </summary>
        public virtual ICharacteristic getDriverCharacteristic() {
            initializeSelector();
            return driverCharacteristic;
        }
        
        public virtual IModifiableListBase getLockCharacteristics() {
            initializeSelector();
            return lockCharacteristics;
        }
        
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.SelectionCapabilities 
                getSelectionCapabilities(ICharacteristic characteristic) {
            initializeSelector();
            
            // Returns null for a characteristic that has no entry, such as one left out of the
            // capabilities loop.
            SelectionCapabilities capabilities = (SelectionCapabilities) selectionCapabilities.get(characteristic);
            return capabilities;
        }
        
        /// <summary>
        /// submitted starts true, so calling submit before any read returns true without a remote
        /// call.
        /// </summary>
        public WorkStatusManager(DataArea dataArea, IRfcStructure metaData) 
        {
            submitted                   = true;
            initialized                 = false;
            
            this.dataArea             = dataArea;
            this.metaData             = metaData;
        }
        
        /// <summary>
        /// Destroys the selector and drops references; dataArea is null afterwards, so methods that
        /// use it can no longer run.
        /// </summary>
        public override void destroy() {
            driverCharacteristic  = null;
            lockCharacteristics   = null;
            
            /* clears all relevant variables */
            dataArea            = null;

            if (selector != null) {
                selector.destroy();
                selector = null;
            }
        }

        /// <summary>
        /// Builds all selector state once. A failure (no selector, no driver, unknown hierarchy)
        /// throws before initialized is set, so the next call repeats the whole setup.
        /// </summary>
        private void initializeSelector() {
            if (initialized) {
                return;
            }
            
            /* create temporary selector, retrieve all relevant metadata */
            ISelectorServiceDescription selectorServiceDescription = (ISelectorServiceDescription) ISelector.SERVICE_TYPE_SELECTOR2.createServiceDescription(dataArea.getSessionAnchor());
            // The description carries the system alias plus the DATA_AREA and INFO_PROVIDER
            // properties before the selector is created from it.
            selectorServiceDescription.setSystemAlias(dataArea.getSystemDescription().getSystemAlias());
            selectorServiceDescription.getPropertiesExt().put("DATA_AREA", dataArea.getName());
            selectorServiceDescription.getPropertiesExt().put("INFO_PROVIDER", metaData.getString("INFO_PROVIDER"));
            
            // Each DIMENSIONS row's NAME is added to the description's own characteristic name
            // list, so the selector is created with those characteristics.
            List characteristics  = selectorServiceDescription.getCharacteristicNames();
            IRfcTable dimensions  = metaData.getTable("DIMENSIONS");
            
            /* search for driver dimension */
            string driverName  = null;
            
            // Moves the cursor before the first row so nextRow visits every dimension row from the
            // start.
            dimensions.beforeFirstRow();
            while (dimensions.nextRow()) {
                IRfcTableRow dimension              = dimensions.getTableRow();
                characteristics.add(dimension.getString("NAME"));
                // If no row is flagged, driverName stays null.
                if (dimension.getBoolean("DRIVER_DIMENSION")) {
                    driverName            = dimension.getString("NAME");
                }
            }

            /* create selector as service */
            selector = (ISelector) selectorServiceDescription.createService(dataArea.getApplication(), dataArea);
            if (selector == null) {
                throw new UnsupportedOperationException();
            }
            
            /* separate driver and lock characteristics */
            driverCharacteristic = selector.getCharacteristic(driverName);
            if (driverCharacteristic == null) {
                throw new UnsupportedOperationException();
            }
            
            // Capacity is one less than the selector's characteristic count because the driver is
            // left out; for example 4 characteristics give capacity 3.
            lockCharacteristics = ModifiableList.createModifiableList(dataArea.getSessionAnchor(), selector.getCharacteristicsExt().size() - 1);
            foreach (ICharacteristic characteristic in selector.getCharacteristicsExt()) {
                if (driverCharacteristic != characteristic) {
                    lockCharacteristics.add(characteristic);
                }
            }
            // The list is locked once filled; getLockCharacteristics hands out this same instance.
            lockCharacteristics.setLocked(true);
            
            /* read hierarchy information */
            IRfcTable hierarchies = metaData.getTable("HIERARCHIES");
            // For each HIERARCHIES row, the named characteristic gets the optional due date and
            // the hierarchy given by name and version.
            hierarchies.beforeFirstRow();
            while (hierarchies.nextRow()) {
                IRfcTableRow dimension = hierarchies.getTableRow();
                
                /* look up characteristic */
                ICharacteristic characteristic = selector.getCharacteristic(dimension.getString("DIMENSION"));
                
                // A null KEYDATE leaves the characteristic's due date as it was.
                Date validTo            = dimension.getCalendarDay("KEYDATE");
                if (validTo != null) {
                    /* set due date */
                    characteristic.setHierarchyDueDate(validTo);
                }
                
                /* set md hierarchy */
                string hierarchyName     = dimension.getString("HIERARCHY");
                string version           = dimension.getString("VERSION");
                // The field keeps the hierarchy of the driver's row; checkContext compares the
                // driver's assigned hierarchy against it.
                IMdHierarchy mdHierarchy = characteristic.getMdHierarchy(hierarchyName, version);
                // An unknown hierarchy name or version aborts initialization with the hierarchy
                // name in the exception.
                if (mdHierarchy == null) {
                    throw new BicsResourceBwRuntimeException("HierarchyNotFound", new object[] {hierarchyName});
                }
                characteristic.setHierarchy(mdHierarchy);
                if (characteristic == driverCharacteristic) {
                    driverHierarchy = mdHierarchy;
                }
            }

            
            /* fill selection capabilities */
            selectionCapabilities = new HashMap(selector.getCharacteristicsExt().size());
            // Only characteristics without structures get capabilities, built from the matching
            // DIMENSIONS row's SELECTION_MODE.
            foreach (ICharacteristic characteristic in  ((List) selector.getCharacteristicsWithoutStructures())) {
                IRfcTableRow dimension             = dimensions.getTableRowByFieldValue("NAME", characteristic.getName());
                
                IProviderCharacteristic providerIC = (IProviderCharacteristic) ((IObjectProviderAccess) characteristic).getProviderObject();
                ProviderInfoObjectSelectionCapabilities providerCapabilities = new ProviderInfoObjectSelectionCapabilities(providerIC, dimension.getString("SELECTION_MODE"));
                SelectionCapabilities capabilities = new SelectionCapabilities(dataArea.getSessionAnchor(), characteristic, providerCapabilities);
                selectionCapabilities.put(characteristic, capabilities);
            }

            initialized = true;
        }
        
        /// <summary>
        /// Validates all contexts, sends them with hierarchy info to the read function, and checks
        /// four error flags. Any flag yields null; otherwise result rows are paired with contexts
        /// in order.
        /// </summary>
        public virtual IModifiableListBase getWorkStatusInformation(
            List context,
            bool @lock) 
        {
            initializeSelector();
            
            if (!checkContext(context)) {
                throw new UnsupportedOperationException();
            }
            // Cleared before the remote call, so a later submit runs even when this read reports
            // errors.
            submitted = false;
            
            IRfcFunction function        = dataArea.getRfcProxy().createFunctionWithoutGracefulFailure(RFC_FUNCTION_GET);
            IRfcStructure importing      = function.getImportingParameters();
            
            importing.set("I_DATA_AREA", dataArea.getName());
            // The include-children flag comes from the first context alone and is sent once for
            // the whole request.
            importing.set("I_INCLUDE_CHILDREN", ( (IWorkStatusContext) context.get(0)).isIncludeChildren());
            importing.set("I_READ_WITH_LOCK", @lock);
            
            // One row per context, each carrying its own nested DIMENSIONS table of selections.
            fillContextGet(importing.getTable("I_T_WS_CONTEXT_GET"), context);
            fillHierarchies(importing);
            
            function.execute();
            
            IRfcStructure exporting = function.getExportingParameters();
            
            // Every flag is checked before returning, so several messages can be reported from one
            // call.
            int errors     = 0;
            
            if (exporting.getBoolean("E_NO_WS_CONFIGURATION")) {
                dataArea.getApplication().getMessageManagerBase()
                        .addMessage(Level.ERROR, typeof(BicsResourceBwRuntimeException), "InvalidWsConfiguration");
                errors = 1;
            }
            
            if (exporting.getBoolean("E_MISSING_DIMENSION")) {
                dataArea.getApplication().getMessageManagerBase()
                        .addMessage(Level.ERROR, typeof(BicsResourceBwRuntimeException), "WsDimensionMissing");
                errors = 1;
            }
            
            if (exporting.getBoolean("E_WRONG_HIER_INFO")) {
                dataArea.getApplication().getMessageManagerBase()
                        .addMessage(Level.ERROR, typeof(BicsResourceBwRuntimeException), "InvalidWsHierarchyInformation");
                errors = 1;
            }
            
            if (exporting.getBoolean("E_ERROR_GET_STATUS")) {
                dataArea.getApplication().getMessageManagerBase()
                        .addMessage(Level.ERROR, typeof(BicsResourceBwRuntimeException), "WsRetrieveError");
                errors = 1;
            }

            if (errors != 0) {
                return null;
            }
            
           
            IRfcTable statusInformation = exporting.getTable("E_T_STATUS_INFO");
			// The row count must match the context count; for 3 contexts, 3 rows are expected and
			// row i is paired with context i. On a mismatch a message is added and null returned.
			if (context.size() != statusInformation.size())
			{
				dataArea.getApplication().getMessageManagerBase().addMessage(Level.ERROR, typeof(BicsResourceBwRuntimeException), "WsRetrieveError");
				return null;
			}			
            statusInformation.beforeFirstRow();
            IModifiableListBase result = ModifiableList.createModifiableList(dataArea.getSessionAnchor(), statusInformation.size());
            
            Iterator contextIterator = context.iterator();
            while (statusInformation.nextRow()) {
                IRfcTableRow wsRow                  = statusInformation.getTableRow();
                IWorkStatusInformation information = new WorkStatusInformation(dataArea, wsRow, (IWorkStatusContext) contextIterator.next());
                result.add(information);
            }
            
            return result;
        }
            
        /// <summary>
        /// A null or empty list, or any context that fails validation, makes the whole list
        /// invalid.
        /// </summary>
        private bool checkContext(List list) {
            if ((list == null) || list.isEmpty()) {
                return false;
            }
            
            Iterator iterator = list.iterator();
            while (iterator.hasNext()) {
                IWorkStatusContext context = (IWorkStatusContext) iterator.next();
                if (!checkContext(context)) {
                    return false;
                }
            }
            return true;
        }
        
        private void fillContextGet(IRfcTable table, List list) {
            Iterator iterator = list.iterator();
            while (iterator.hasNext()) {
                IWorkStatusContext context = (IWorkStatusContext) iterator.next();
                IRfcStructure row                = table.createNewStructureOfTableRowType();
                fillContextGet(row, context);
                table.appendRow(row);
            }
        }
        
        /// <summary>
        /// Writes the driver first, then each lock characteristic; only characteristics with an
        /// assigned hierarchy produce a row.
        /// </summary>
        private void fillHierarchies(IRfcStructure structure) {
            IRfcTable table = structure.getTable("I_T_HIER_INFOS");
            /* write driver characteristic */
            ICharacteristic driverCharacteristic = getDriverCharacteristic();
            fillHierarchy(table, driverCharacteristic);
            /* write lock characteristics */
            foreach (ICharacteristic lockCharacteristic in getLockCharacteristics()) {
                fillHierarchy(table, lockCharacteristic);
            }
        }
        
        /// <summary>
        /// Throws rather than returning false when the driver's hierarchy was removed or replaced
        /// since initialization. Otherwise the driver and every lock characteristic must have a
        /// valid selection.
        /// </summary>
        private bool checkContext(IWorkStatusContext context) {
            if ((getDriverCharacteristic().getHierarchy() == null) ||
                (getDriverCharacteristic().getHierarchy().getMdHierarchy() != driverHierarchy)) {
                throw new UnsupportedOperationException();
            }

            IComponent component = context.getSelection(getDriverCharacteristic());
            if (!validateSelection(component)) {
                return false;
            }
            
            foreach (ICharacteristic lockCharacteristic in getLockCharacteristics()) {
                component = context.getSelection(lockCharacteristic);
                if (!validateSelection(component)) {
                    return false;
                }
            }
            return true;
        }
               
        /// <summary>
        /// A missing selection makes the context invalid, so every context needs a selection for
        /// the driver and for each lock characteristic.
        /// </summary>
        private bool validateSelection(IComponent component) {
            if (component == null) {
                /* invalid context */
                return false;
            }
            // Validates against the capabilities of the component's own characteristic, passing
            // true then false as the two flags.
            return component.validate(getSelectionCapabilities((ICharacteristic) component.getInfoObject()), true, false);
        }
                
        /// <summary>
        /// Fills the nested DIMENSIONS table of one row: the driver's selection first, then each
        /// lock characteristic's.
        /// </summary>
        private void fillContextGet(IRfcStructure importing, IWorkStatusContext context) { 
            IRfcTable dimensions = importing.getTable("DIMENSIONS");
            
            /* write driver characteristic */
            fillSelection(context, dimensions, getDriverCharacteristic());

            /* write lock characteristics */
            foreach (ICharacteristic @lock in getLockCharacteristics()) {
                fillSelection(context, dimensions, @lock);
            }
        }
        
        private void fillSelection(IWorkStatusContext context, IRfcTable table, ICharacteristic characteristic) {
            // A characteristic with no selection gets no row; contexts that passed checkContext
            // always have one.
            IComponent selection = context.getSelection(characteristic);
            
            if (selection != null) {
                // Only a single member per characteristic is sent; a node member also sends its
                // node type name.
                IInfoObjectMember member = selection.getSingleMember();
                IRfcStructure wsContextGet = table.createNewStructureOfTableRowType();
                wsContextGet.set("DIMENSION_NAME", characteristic.getName());
                wsContextGet.set("DIMENSION_VALUE", member.getName());
                if (member.getType().isNode()) {
                    wsContextGet.set("DIMENSION_NODE_TYPE", ((INode) member).getNodeType().getName());
                }
                table.appendRow(wsContextGet);
            }
        }
        
        /// <summary>
        /// Sends dimension, hierarchy name, version and valid-to date for one characteristic; one
        /// with no assigned hierarchy is skipped.
        /// </summary>
        private void fillHierarchy(IRfcTable table, ICharacteristic characteristic) { 
            if (characteristic.isHierarchyAssigned()) {
                IRfcStructure hierarchy  = table.createNewStructureOfTableRowType();
                IHierarchy hierarchyDesc = characteristic.getHierarchy();
                hierarchy.set("DIMENSION", characteristic.getName());
                hierarchy.set("HIERARCHY", hierarchyDesc.getHierarchyName());
                hierarchy.set("VERSION", hierarchyDesc.getVersion());
                hierarchy.set("KEYDATE", hierarchyDesc.getValidTo());
                table.appendRow(hierarchy);
            }
        }
        
        /// <summary>
        /// Builds a set row with the same dimension selections as a read, plus the context's own
        /// INCLUDE_CHILDREN flag and the status name.
        /// </summary>
        private void fillContextSet(IRfcTable table, MapEntry entry) 
        {
            IWorkStatusContext wsContext = (IWorkStatusContext) entry.getKey();
            IRfcStructure row                  = table.createNewStructureOfTableRowType();
            fillContextGet(row, (IWorkStatusContext) entry.getKey());
            row.set("INCLUDE_CHILDREN", wsContext.isIncludeChildren());
            row.set("STATUS", ((IWorkStatus) entry.getValue()).getName());
            table.appendRow(row);
        }

        
        
        /* implement interface IWorkStatusManager */
        
        public virtual WorkStatusContext createContext() {
            // The new context is bound to this manager.
            return new WorkStatusContext(this);
        }
        
        /// <summary>
        /// Wraps one context in a singleton list and reuses the list read; returns null on reported
        /// errors or when the result does not hold exactly one entry.
        /// </summary>
        public virtual WorkStatusInformation getWorkStatusInformation(
            IWorkStatusContext context,
            bool @lock) {
            initializeSelector();
            
            dramevel.ip.bi.@base.application.@base.IModifiableListBase information = getWorkStatusInformation(java.util.Collections.singletonList(context), @lock);
            if (information != null && information.size() == 1) {
                return (WorkStatusInformation) information.get(0);
            }
            return null;
        }
        
        /// <summary>
        /// Returns the same selector instance until it is reset.
        /// </summary>
        public virtual ISelector getWorkStatusSelector() {
            initializeSelector();
            
            return selector;
        }

        /// <summary>
        /// Destroys the selector and clears initialized, so the next access rebuilds the selector,
        /// driver and lock lists, hierarchies and capabilities. Does nothing if no selector exists.
        /// </summary>
        public virtual void resetWorkStatusSelector() {
            if (selector != null) {
                selector.destroy();
                selector = null;
                initialized = false;
            }
        }

        /// <summary>
        /// Validates the context now and throws if invalid; the pair is only buffered and reaches
        /// the remote system when submit runs.
        /// </summary>
        public virtual void setWorkStatus(IWorkStatusContext context, IWorkStatus workStatus) {
            initializeSelector();
            
            if (!checkContext(context)) {
                throw new UnsupportedOperationException();
            }
            
            if (setter == null) {
                setter = new HashMap();
            }
            
            setter.put(context, workStatus);
        }
        
        public virtual bool isSubmitted() {
            return submitted;
        }

        /// <summary>
        /// Returns true without a call while submitted is set. Otherwise it sends all buffered
        /// statuses with hierarchy info. Any error flag returns false and keeps the buffer and the
        /// cleared flag, so a retry resends the same entries. Success sets submitted and drops the
        /// buffer.
        /// </summary>
        public virtual bool submit() {
            if (submitted) {
                return true;
            }
            
            initializeSelector();
            
            IRfcFunction function            = dataArea.getRfcProxy().createFunctionWithoutGracefulFailure(RFC_FUNCTION_SET);
            IRfcStructure importing          = function.getImportingParameters();
            
            importing.set("I_DATA_AREA", dataArea.getName());
            
            IRfcTable table                  = importing.getTable("I_T_WS_CONTEXT_SET");
            // Setter is still null after a read without any setWorkStatus call; then no status
            // rows are sent.
            if (setter != null) {
                Iterator iterator                = setter.entrySet().iterator();
                while (iterator.hasNext()) {
                    fillContextSet(table, (MapEntry) iterator.next());
                }
            }
            fillHierarchies(importing);
            
            function.execute();
            
            IRfcStructure exporting          = function.getExportingParameters();
            
            int errors                         = 0;
            
            if (exporting.getBoolean("E_NO_WS_CONFIGURATION")) {
                dataArea.getApplication().getMessageManagerBase()
                        .addMessage(Level.ERROR, typeof(BicsResourceBwRuntimeException), "InvalidWsConfiguration");
                errors = 1;
            }
            
            if (exporting.getBoolean("E_MISSING_DIMENSION")) {
                dataArea.getApplication().getMessageManagerBase()
                        .addMessage(Level.ERROR, typeof(BicsResourceBwRuntimeException), "WsDimensionMissing");
                errors = 1;
            }

            if (exporting.getBoolean("E_WRONG_HIER_INFO")) {
                dataArea.getApplication().getMessageManagerBase()
                        .addMessage(Level.ERROR, typeof(BicsResourceBwRuntimeException), "InvalidWsHierarchyInformation");
                errors = 1;
            }
            
            if (exporting.getBoolean("E_ERROR_SET_STATUS")) {
                dataArea.getApplication().getMessageManagerBase()
                        .addMessage(Level.ERROR, typeof(BicsResourceBwRuntimeException), "WsErrorSetStatus");
                errors = 1;
            }

            if (errors != 0) {
                return false;
            }
            
            submitted = true;
            
            setter = null;
            
            return true;
        }

        public virtual void cancel() {
            // Sends no importing parameters and does not call initializeSelector.
            IRfcFunction function            = dataArea.getRfcProxy().createFunctionWithoutGracefulFailure(RFC_FUNCTION_CANCEL);
            function.execute();
            
            IRfcStructure exporting          = function.getExportingParameters();
            
            int errors                     = 0;
            
            if (exporting.getBoolean("E_ERROR_DEQUEUE_WS")) {
                dataArea.getApplication().getMessageManagerBase()
                        .addMessage(Level.ERROR, typeof(BicsResourceBwRuntimeException), "WsErrorDequeue");
                errors = 1;
            }

            // submitted is set only when dequeuing succeeded, but the buffered statuses are
            // discarded either way.
            if (errors == 0) {
                submitted = true;
            }
            setter = null;
        }
        
        /// <summary>
        /// These explicit interface members forward to the public methods above, which return more
        /// specific types.
        /// </summary>
        [HideFromJava][EditorBrowsable(EditorBrowsableState.Never)]
        IUnmodifiableList IWorkStatusManager.getLockCharacteristics() {
            return getLockCharacteristics();
        }
        
        [HideFromJava][EditorBrowsable(EditorBrowsableState.Never)]
        ISelectionCapabilities IWorkStatusManager.getSelectionCapabilities(ICharacteristic ic) {
            return getSelectionCapabilities(ic);
        }
        
        [HideFromJava][EditorBrowsable(EditorBrowsableState.Never)]
        IWorkStatusContext IWorkStatusManager.createContext() {
            return createContext();
        }
        
        [HideFromJava][EditorBrowsable(EditorBrowsableState.Never)]
        IWorkStatusInformation IWorkStatusManager.getWorkStatusInformation(
            IWorkStatusContext iwsc,
            bool b) {
                return getWorkStatusInformation(iwsc, b);
        }
        [HideFromJava][EditorBrowsable(EditorBrowsableState.Never)]
        IUnmodifiableList IWorkStatusManager.getWorkStatusInformation(
            List l,
            bool b)
        {
                return getWorkStatusInformation(l, b);
        }
        
    }
}

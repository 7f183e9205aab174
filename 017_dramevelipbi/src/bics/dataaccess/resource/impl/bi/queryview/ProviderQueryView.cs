/*
 * Implements a query-view data provider that keeps its state in step with a remote backend through
 * named RFC functions, and builds from that state three axes, data cells, conditions and a result
 * set. initializeState builds the axes and reads query properties. getDataCells turns the
 * metaDataCells rows into cell objects. getResultSet runs the result set again only while
 * isResultSetInSync is false, and setters, onEvent and data notifications clear that flag so that
 * the next read refetches. synchronizeServerState pushes structure and data-entry state to the
 * backend, guarded by inServerSynchronization. resetForInitializationAfterVariableSubmit and
 * destroy drop the derived objects so they are rebuilt on the next access.
 */
using System;
using System.ComponentModel;
using IKVM.Attributes;

#pragma warning disable 1717, 0109

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview
{
    /// <summary>
    /// The class adds the query-view parts on top of the selector base: axes, data cells,
    /// conditions, result set, currency translation, data entry, backend value locking and
    /// exception aggregation. Most optional features report support through the system capability
    /// service or through fields of metaQueryProperties.
    /// </summary>
    [Implements(new string[] {
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView",
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDesignTimeInfoProvider",
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQueryViewDataEntrySupport",
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConditionSupportReset",
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation.IProviderQvCurrencyTranslationSupport",
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetSizeLimitSupport",
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDirectResultSet",
        "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQueryViewDisaggregationNotify",
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQueryViewBackendValueLockingSupport",
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQueryViewBackendDeltaUpdate",
        "dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataAreaPlanningStateSyncSupport",
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderAdHocHierarchySupport"
    })]
    public class ProviderQueryView : dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderSelectionObject,
        dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView,
        dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelector,
        dramevel.ip.bi.@base.application.service.ISystemService,
        dramevel.ip.bi.@base.application.service.IServiceBase,
        dramevel.ip.bi.@base.application.service.IService,
        dramevel.ip.bi.@base.service.session.ISessionBoundObject,
        dramevel.ip.bi.@base.application.@base.IObject,
        dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability,
        dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDesignTimeInfoProvider,
        dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderDesignTimeInfoProvider,
        dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQueryViewDataEntrySupport,
        dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConditionSupportReset,
        dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvConditionSupport,
        dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation.IProviderQvCurrencyTranslationSupport,
        dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetSizeLimitSupport,
        dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDirectResultSet,
        dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQueryViewDisaggregationNotify,
        dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQueryViewBackendValueLockingSupport,
        dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQueryViewBackendDeltaUpdate,
        dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataAreaPlanningStateSyncSupport,
        dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataAreaAwareness,
        dramevel.ip.bi.@base.@event.IEventSource,
        dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderAdHocHierarchySupport
    {
        // Holds exactly three slots: index 0 is the free axis, 1 is rows and 2 is columns,
        // matching getAxis. initializeState fills them, resetForInitializationAfterVariableSubmit
        // nulls the slots, and destroy drops the array itself.
        private ProviderQvAxis[] axes;

        // Marks whether resultSet matches the current state. While false, the next getResultSet
        // executes the result set again. Many paths clear it: data-entry changes, most events, a
        // new size limit and the data-entry RFC reply.
        private bool isResultSetInSync;

        // Pre-incremented in createCondition, so the first condition gets id 1. resetCounter and
        // resetForInitializationAfterVariableSubmit set it back to 0.
        private int conditionIdCounter;

        // The requested data-entry flag. synchronizeDataEntryEnabled overwrites it with the
        // backend's E_ENABLED reply, so after a sync it holds what the backend granted.
        private bool isDataInputEnabled;

        // Value returned by isAllowActiveConditionsDataEntry. It is only meaningful once
        // allowActiveConditionsDataEntry_Cached is true.
        private bool allowActiveConditionsDataEntry;

        // Set once the value is known, either from the application property or from an explicit
        // setter call. After that the property is never read again.
        private bool allowActiveConditionsDataEntry_Cached;

        // False while isDataInputEnabled has not yet been sent to the backend. setDataEntryEnabled
        // clears it so the next synchronizeServerState issues the RFC.
        private bool isDataInputNotified;

        // Limits loadDataCellDetails to one RFC round trip until a variable submit resets it.
        private bool dataCellDetailsLoaded;

        // -1 means not yet resolved. getDataCellKidMultiplier replaces it with a positive value
        // and keeps it.
        private int kidMultiplier;

        // Set by notifyDisaggrChange and consumed by the next getDataCells call that finds the
        // cells already built.
        private bool disaggregationModeChanged;

        // DEFAULT means undecided. isBackendValueLockingActive stores the computed answer here on
        // its fallback path only.
        private dramevel.ip.bi.util.TriStateBool backendValueLockingActive;

        // Can only become true when the backend reports result-set delta update support; see
        // setDeltaUpdateEnabled.
        private bool deltaUpdateEnabled;

        // Cached answer of isNewMasterDataSupported, valid once newMasterDataSupported_Cached is
        // true.
        private bool newMasterDataSupported;

        private bool newMasterDataSupported_Cached;

        // Computed in initializeState from the INPUT_MODE query property. It is false only when
        // that property equals "7".
        private bool dataEntryPossible;

        // Created lazily by getCurrencyTranslationSetting. initializeState unregisters and drops
        // it so it is rebuilt against the new state.
        private dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.currencytranslation.ProviderQvCurrencyTranslationSetting currencyTranslationSetting;

        // Re-entrancy guard. While true, synchronizeServerState returns false at once. This stops
        // nested calls coming from events raised during a sync or during a reset.
        private bool inServerSynchronization;

        // Lazily wraps stateConditions in getConditions. It is nulled on variable submit so it is
        // wrapped again.
        private dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RfcTableBackedList conditions;

        [Signature("Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/base/IObjectListBase<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/queryview/ProviderQvDataCell;>;")]
        private dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IObjectListBase dataCells;

        // Local lock bookkeeping, created on demand. It is cleared before each result-set
        // execution while backend locking is active. Otherwise onEvent drops it when an axis or
        // the selection state changes.
        private ProviderQvDataCellLockMap lockedDataCells;

        // Reused across executions and destroyed on reset and destroy. It stays null until the
        // first getResultSet call.
        private dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderResultSet resultSet;

        // Starts at 0 because it is an int field. Only setResultSetSizeLimit changes it.
        private int resultSetLimit;

        [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/queryview/exceptionaggregation/ProviderQvDataCellExceptionAggregationGroup;>;")]
        private java.util.Map aggregationModeGroups;

        [LineNumberTable(new byte[] {
            162, 241, 108, 102, 143
        })]
        public virtual bool isValueExceptionNOPPlanningEnabled()
        {
            // A null capability service means the feature is reported as unsupported.
            dramevel.ip.bi.@base.application.environment.ICapabilityService capabilityService = getSystemDescription().getCapabilityService();
            // The second argument 1 is passed to isSupported together with the
            // PLANNING_ENABLED_NOP capability. setupService uses the result to decide whether to
            // advertise PLANNING_ENABLED_NOP.
            return capabilityService != null && capabilityService.isSupported((dramevel.ip.bi.@base.application.environment.SystemCapability) dramevel.ip.bi.bics.dataaccess.resource.bi.@base.BWProviderCapability.PLANNING_ENABLED_NOP, 1);
        }

        // True exactly when the inherited providerRfcAggregationModeGroups table is present.
        // initializeState uses it to decide whether to add the EXCEPTION_AGGREGATION capability.
        private bool isExceptionAggregationEnabled()
        {
            if (providerRfcAggregationModeGroups != null)
            {
                return true;
            }
            return false;
        }

        [LineNumberTable(new byte[] {
            109, 107, 193, 166, 103, 109, 115, 243,
            61, 232, 72, 127, 0, 115, 115, 127,
            0, 115, 115, 127, 0, 115, 179, 191,
            13, 107, 113, 167, 107, 145
        })]
        protected internal override void initializeState()
        {
            // Runs at most once per state. Callers such as getAxis and getResultSet call it on
            // every access, so this early return keeps repeated calls cheap.
            if (isStateInitialized())
            {
                return;
            }
            // The base class initializes first, and only then are the axes built from
            // stateFreeAxis, stateRowsAxis and stateColumnsAxis and their char lists.
            base.initializeState();
            int index = 0;
            // Detaches this view from any axes left by an earlier initialization, so discarded
            // axes can no longer raise events into onEvent.
            while (index < 3)
            {
                if (axes[index] != null)
                {
                    axes[index].unregisterEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
                    axes[index].unregisterEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED, this);
                }
                index++;
            }
            // Each new axis gets this view as its parent and as listener for STATE_CHANGED and
            // LIST_CHANGED. Those events reach onEvent and mark the result set out of sync.
            axes[0] = new ProviderQvAxis(stateFreeAxis, stateFreeAxisChars, this, dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE);
            axes[0].registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
            axes[0].registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED, this);
            axes[1] = new ProviderQvAxis(stateRowsAxis, stateRowsAxisChars, this, dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS);
            axes[1].registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
            axes[1].registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED, this);
            axes[2] = new ProviderQvAxis(stateColumnsAxis, stateColumnsAxisChars, this, dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS);
            axes[2].registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
            axes[2].registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED, this);
            // Data entry counts as possible for every INPUT_MODE value other than "7".
            this.dataEntryPossible = (!java.lang.String.instancehelper_equals(metaQueryProperties.getString("INPUT_MODE"), "7"));
            // The old currency setting was built on earlier state, so it is unhooked and dropped.
            // getCurrencyTranslationSetting then builds a fresh one.
            if (currencyTranslationSetting != null)
            {
                currencyTranslationSetting.unregisterEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
                currencyTranslationSetting = null;
            }
            // The capability set grows here only when the aggregation mode groups table exists.
            if (isExceptionAggregationEnabled())
            {
                capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQueryViewCapability.EXCEPTION_AGGREGATION);
            }
        }

        [LineNumberTable(new byte[] {
            161, 102, 107, 130
        })]
        public virtual bool isDataEntryEnabled()
        {
            // Data entry counts as enabled only when the query allows it at all and the local flag
            // is on.
            if (!supportsDataEntry())
            {
                return false;
            }
            return isDataInputEnabled;
        }

        [LineNumberTable(new byte[] {
            159, 16, 131, 108, 103, 103, 102, 139
        })]
        public virtual bool setDataEntryEnabled(bool enable)
        {
            // Compares against the effective state, not the raw flag. Example: when
            // supportsDataEntry is false, a request for true differs from false, so the flag is
            // stored and STATE_CHANGED is raised, yet the method still returns false.
            bool requested = enable;
            if ((isDataEntryEnabled() ? 1 : 0) != (requested ? 1 : 0))
            {
                isDataInputEnabled = requested;
                // Clearing the notified flag makes the next synchronizeServerState send the new
                // value to the backend, and the result set is refetched afterwards.
                isDataInputNotified = false;
                resetResultSetInSync();
                raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
            }
            return isDataEntryEnabled();
        }

        [LineNumberTable(new byte[] {
            162, 134, 144, 107, 127, 6, 113, 107,
            98, 118, 194, 118, 191, 4
        })]
        public virtual bool isBackendValueLockingActive()
        {
            // Only the fallback path below stores its answer. A data area whose creation
            // properties choose None or a backend mode answers directly on every call, without
            // caching.
            if (backendValueLockingActive == dramevel.ip.bi.util.TriStateBool.DEFAULT)
            {
                // The data area's creation properties win when they support value locking and name
                // one of the known modes. Any other mode falls through to the application
                // property.
                if (dataArea != null && dataArea.hasCreationProperties() && dataArea.getCreationProperties().supportsValueLocking())
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking valueLocking = dataArea.getCreationProperties().getValueLocking();
                    if (valueLocking == dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking.None)
                    {
                        return false;
                    }
                    if (valueLocking == dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking.BackendAllQueries || valueLocking == dramevel.ip.bi.bics.dataaccess.consumer.dataarea.DataAreaConstants.ValueLocking.BackendPerQuery)
                    {
                        return true;
                    }
                }
                // Short-circuit order matters. supportsBackendValueLocking creates an RFC function
                // to inspect its table layout, so that check only runs when the
                // PROPERTY_BACKEND_CELL_LOCKING property is true.
                int cellLockingProperty = getApplication().getProperties().getBooleanValue(dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_BACKEND_CELL_LOCKING) ? 1 : 0;
                backendValueLockingActive = dramevel.ip.bi.util.TriStateBool.get(((cellLockingProperty != 0) && supportsBackendValueLocking()) ? true : false);
            }
            return backendValueLockingActive.getBoolean();
        }

        [LineNumberTable(new byte[] {
            162, 1, 107, 139
        })]
        public virtual ProviderQvDataCellLockMap getDataCellLockMap()
        {
            // Created on first use. resetForInitializationAfterVariableSubmit, destroy and onEvent
            // set it back to null, so it is created again here.
            if (lockedDataCells == null)
            {
                lockedDataCells = new ProviderQvDataCellLockMap();
            }
            return lockedDataCells;
        }

        [LineNumberTable(new byte[] {
            161, 170, 107, 103, 102, 135, 108, 148,
            108, 148, 105, 103, 130
        })]
        public override bool synchronizeServerState()
        {
            // Nested calls return false without doing anything while a sync is in progress.
            if (!inServerSynchronization)
            {
                inServerSynchronization = true;
                // Local structure members are synchronized before the base state and the
                // structures are pushed.
                synchronizeLocalStructureMembers();
                bool changed = false;
                // Each step runs regardless of the earlier ones, because |= evaluates its right
                // side every time. The result is true if any step reported a change.
                changed |= base.synchronizeServerState();
                if (getStructure(0) != null)
                {
                    // Structure slots 0 and 1 are cast to ProviderQvStructure, the type
                    // createStructure builds. Empty slots are skipped.
                    changed |= ((ProviderQvStructure)getStructure(0)).synchronizeServerState();
                }
                if (getStructure(1) != null)
                {
                    changed |= ((ProviderQvStructure)getStructure(1)).synchronizeServerState();
                }
                // Data entry is synchronized last, after the structures have been sent.
                changed |= synchronizeDataEntryEnabled();
                inServerSynchronization = false;
                return changed;
            }
            return false;
        }

        [LineNumberTable(new byte[] {
            160, 212, 134, 127, 7, 124, 107, 98,
            120, 127, 0, 121, 98, 101, 152, 236,
            57, 232, 73, 165, 139, 108, 135, 199,
            103
        })]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/queryview/ProviderQvDataCell;>;")]
        public virtual java.util.List getDataCells()
        {
            // Initialization must run first, because metaDataCells is read below.
            initializeState();
            // Rebuilds when there is no list yet or when the backend metadata holds more rows than
            // there are cells. A list of the same length is kept, even when it was built from
            // earlier rows.
            if (dataCells == null || dataCells.size() < metaDataCells.size())
            {
                dataCells = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.ObjectList.createObjectList(getSessionAnchor(), metaDataCells.size());
                // The loop uses the iterator only to count rows. Fields are read from the table's
                // current row, which firstRow sets and nextRow advances in step with it.
                metaDataCells.firstRow();
                bool isFirstSidCell = true;
                java.util.Iterator iterator = metaDataCells.iterator();
                while (iterator.hasNext())
                {
                    iterator.next();
                    // Rows whose MWKZ field is "Z" become ProviderQvDataCellSID cells, and only
                    // the first of them gets true as its last argument. Example: MWKZ values "Z",
                    // "X", "Z" give an SID cell with true, a plain cell, then an SID cell with
                    // false.
                    if (java.lang.String.instancehelper_equals(metaDataCells.getString("MWKZ"), "Z"))
                    {
                        dataCells.add(new ProviderQvDataCellSID(metaDataCells, this, isFirstSidCell));
                        isFirstSidCell = false;
                    }
                    else
                    {
                        dataCells.add(new ProviderQvDataCell(metaDataCells, this));
                    }
                    metaDataCells.nextRow();
                }
            }
            else if (disaggregationModeChanged)
            {
                // After a disaggregation change, the existing cells are handed to the state side
                // and isAbapInSync is cleared. prepareForEvent then schedules a set-state RFC
                // before the next result set.
                stateDataCells = dataCells;
                isAbapInSync = false;
                disaggregationModeChanged = false;
            }
            // Runs on every call, so reading data cells also pushes any pending structure or
            // data-entry changes.
            synchronizeServerState();
            return dataCells;
        }

        public virtual bool supportsDataEntry()
        {
            // Fixed by initializeState from INPUT_MODE and never changed elsewhere in this class.
            return dataEntryPossible;
        }

        public virtual void resetResultSetInSync()
        {
            // Forces the next getResultSet to execute against the backend again.
            isResultSetInSync = false;
        }

        [LineNumberTable(new byte[] {
            161, 146, 118, 113, 102, 118, 103, 103,
            118, 135, 108, 171, 103, 130
        })]
        private bool synchronizeDataEntryEnabled()
        {
            // Runs only while a change is pending and the query allows data entry. Otherwise
            // nothing is sent and false is returned.
            if (!isDataInputNotified && supportsDataEntry())
            {
                // With graceful failure the backend may yield no function. The value is then not
                // sent, but it is still marked as notified and true is returned.
                dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction iRfcFunction = getRfcProxy().createFunctionWithGracefulFailure("BICS_PROV_SET_INPUT_ENABLED");
                if (iRfcFunction != null)
                {
                    iRfcFunction.getImportingParameters().set("I_ENABLE", isDataInputEnabled);
                    iRfcFunction.execute();
                    int previousEnabled = isDataInputEnabled ? 1 : 0;
                    // The backend's reply replaces the requested value. Example: requesting true
                    // and receiving false leaves data entry off and raises STATE_CHANGED because
                    // the value changed.
                    isDataInputEnabled = iRfcFunction.getExportingParameters().getBoolean("E_ENABLED");
                    // The result set is invalidated whether or not the backend changed anything,
                    // since the input mode was sent again.
                    isResultSetInSync = false;
                    if (previousEnabled != (isDataInputEnabled ? 1 : 0))
                    {
                        raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
                    }
                }
                isDataInputNotified = true;
                return true;
            }
            return false;
        }

        [LineNumberTable(new byte[] {
            162, 156, 113
        })]
        public virtual bool supportsBackendValueLocking()
        {
            // Only the function's metadata is used here, without executing it. Backend value
            // locking counts as supported when the E_T_DATA_CELLS table layout has a LOCKED_VALUE
            // field.
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction iRfcFunction = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_RESULT_SET");
            return ((dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure) iRfcFunction.getTablesParameters().getTable("E_T_DATA_CELLS")).hasField("LOCKED_VALUE");
        }

        [LineNumberTable(new byte[] {
            162, 162, 108, 118, 130
        })]
        public virtual bool supportsBackendResultSetDeltaUpdate()
        {
            // Returns false when no capability service is available.
            dramevel.ip.bi.@base.application.environment.ICapabilityService capabilityService = getSystemDescription().getCapabilityService();
            if (capabilityService != null && capabilityService.isSupported((dramevel.ip.bi.@base.application.environment.SystemCapability) dramevel.ip.bi.bics.dataaccess.resource.bi.@base.BWProviderCapability.RESULT_SET_DELTA_UPDATE))
            {
                return true;
            }
            return false;
        }

        [LineNumberTable(new byte[] {
            162, 222, 107, 135
        })]
        public virtual bool needsPlanningSyncNotification()
        {
            // A planning sync notification is wanted only when backend locking is active and data
            // entry is on.
            return isBackendValueLockingActive() && isDataInputEnabled;
        }

        [LineNumberTable(new byte[] {
            163, 107, 102, 102, 101, 108, 120, 104,
            108, 114, 233, 60, 8, 232, 76
        })]
        [Signature("(Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcTable;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;")]
        private java.util.List getProviderCharacteristics(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable iRfcTable)
        {
            // For each row of the given table, an integer id is read and every
            // ProviderCharacteristic among getCharacteristics with that id is collected. The
            // result follows table row order, and entries of other types are skipped.
            java.util.ArrayList arrayList = new java.util.ArrayList();
            iRfcTable.beforeFirstRow();
            while (iRfcTable.nextRow())
            {
                int characteristicId = iRfcTable.getInt("");
                java.util.Iterator iterator = getCharacteristics().iterator();
                while (iterator.hasNext())
                {
                    object item = iterator.next();
                    dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic iProviderQvCharacteristic = (dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic)item;
                    if (iProviderQvCharacteristic is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderCharacteristic && ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderCharacteristic)iProviderQvCharacteristic).getId() == characteristicId)
                    {
                        arrayList.add(iProviderQvCharacteristic);
                    }
                }
            }
            return arrayList;
        }

        [LineNumberTable(new byte[] {
            160, 152, 102, 107, 105, 107, 105, 107,
            137
        })]
        public virtual ProviderQvAxis getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis)
        {
            // Initialization runs first so the slots are filled. Any axis value other than FREE,
            // ROWS or COLUMNS returns null.
            initializeState();
            if (axis == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE)
            {
                return axes[0];
            }
            if (axis == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS)
            {
                return axes[1];
            }
            if (axis == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS)
            {
                return axes[2];
            }
            return null;
        }

        [LineNumberTable(new byte[] {
            160, 170, 102, 139, 109, 107, 172, 103,
            102, 171, 107, 118, 120, 102, 167, 107,
            140, 107, 135
        })]
        public virtual dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderResultSet getResultSet()
        {
            // The result set is rebuilt and executed only while out of sync. Otherwise the cached
            // object is returned unchanged.
            initializeState();
            if (!isResultSetInSync)
            {
                setDataEntryEnabled(isDataEntryEnabled());
                // The ProviderResultSet object is created once and then executed again in place on
                // later refreshes.
                if (resultSet == null)
                {
                    resultSet = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderResultSet(this);
                }
                bool lockingActive = isBackendValueLockingActive();
                // With backend locking active, local lock entries are cleared so that the
                // execution fills them again for the new data.
                if (lockingActive)
                {
                    getDataCellLockMap().clear();
                }
                // The document manager service is looked up only until one is found. A null lookup
                // leaves the field null, so the lookup is retried on the next refresh.
                if (providerDocumentApplicationManagerService == null)
                {
                    dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationManagerServiceDescription iProviderDocumentApplicationManagerServiceDescription = (dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationManagerServiceDescription)dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationManagerService.SERVICE_TYPE.createServiceDescription(getApplication());
                    dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationManagerService iProviderDocumentApplicationManagerService = (dramevel.ip.bi.bics.dataaccess.provider.queryview.documents.IProviderDocumentApplicationManagerService)getServiceManager().getShareableService(iProviderDocumentApplicationManagerServiceDescription, getApplication());
                    if (iProviderDocumentApplicationManagerService != null)
                    {
                        providerDocumentApplicationManagerService = iProviderDocumentApplicationManagerService;
                    }
                }
                if (providerDocumentApplicationManagerService != null)
                {
                    // Documents are synchronized before execution so that the new result set
                    // reflects them.
                    providerDocumentApplicationManagerService.synchronizeDocumentApplication(this);
                }
                // The in-sync flag is set only after execute returns. If execute throws, the next
                // call tries again.
                resultSet.execute();
                isResultSetInSync = true;
            }
            return resultSet;
        }

        [LineNumberTable(new byte[] {
            39, 232, 70, 236, 69, 199, 135, 135,
            135, 135, 135, 231, 70, 199, 231, 70,
            139, 135, 135, 231, 17
        })]
        public ProviderQueryView()
        {
            // kidMultiplier starts at -1 and backendValueLockingActive at DEFAULT. Both mean "not
            // computed yet" to their lazy getters.
            axes = new ProviderQvAxis[3];
            isResultSetInSync = false;
            conditionIdCounter = 0;
            isDataInputEnabled = false;
            allowActiveConditionsDataEntry = false;
            allowActiveConditionsDataEntry_Cached = false;
            isDataInputNotified = false;
            dataCellDetailsLoaded = false;
            kidMultiplier = -1;
            disaggregationModeChanged = false;
            backendValueLockingActive = dramevel.ip.bi.util.TriStateBool.DEFAULT;
            deltaUpdateEnabled = false;
            newMasterDataSupported = false;
            newMasterDataSupported_Cached = false;
        }

        [LineNumberTable(new byte[] {
            92, 107, 113, 113, 113, 145, 107, 145
        })]
        [Signature("(Lcom/sap/ip/bi/base/application/service/IServiceDescription<*>;Lcom/sap/ip/bi/base/application/service/IServiceManagement;Lcom/sap/ip/bi/base/application/IApplicationBase;Lcom/sap/ip/bi/base/application/service/IServiceResourceDescription;)V")]
        public override void setupService(dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription, dramevel.ip.bi.@base.application.service.IServiceManagement serviceManagement, dramevel.ip.bi.@base.application.IApplicationBase application, dramevel.ip.bi.@base.application.service.IServiceResourceDescription systemDescription)
        {
            // The base setup runs first, because isValueExceptionNOPPlanningEnabled below reads
            // the system description.
            base.setupService(serviceDescription, serviceManagement, application, systemDescription);
            // These four capabilities are added unconditionally. PLANNING_ENABLED_NOP depends on
            // the backend, and EXCEPTION_AGGREGATION is added later in initializeState.
            capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQueryViewCapability.NESTED_RESULT_SET_SORTING);
            capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQueryViewCapability.NESTED_RESULT_SET_SORTING_BY_VALUES);
            capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQueryViewCapability.PIVOTING);
            capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQueryViewCapability.AXIS_DISPLAY_HIERARCHY);
            if (isValueExceptionNOPPlanningEnabled())
            {
                capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQueryViewCapability.PLANNING_ENABLED_NOP);
            }
        }

        [LineNumberTable(new byte[] {
            160, 90, 103, 102, 103, 107, 105, 105,
            137, 103, 103, 103, 103, 103, 103, 103,
            103, 107, 107, 135
        })]
        protected internal override void resetForInitializationAfterVariableSubmit()
        {
            // Holding the guard during the base reset makes any synchronizeServerState call
            // triggered inside it return false at once.
            inServerSynchronization = true;
            base.resetForInitializationAfterVariableSubmit();
            inServerSynchronization = false;
            // The array is kept but its slots are emptied. initializeState fills them again and
            // only unregisters listeners from slots that are non-null.
            if (axes != null)
            {
                axes[0] = null;
                axes[1] = null;
                axes[2] = null;
            }
            conditionIdCounter = 0;
            conditions = null;
            dataCellDetailsLoaded = false;
            dataCells = null;
            lockedDataCells = null;
            isDataInputEnabled = false;
            isDataInputNotified = false;
            isResultSetInSync = false;
            // The old result set is destroyed, not just dropped, and getResultSet creates a new
            // one on demand.
            if (resultSet != null)
            {
                resultSet.destroy();
                resultSet = null;
            }
        }

        protected internal override string getDataProviderType()
        {
            // Provider type string reported to the base class.
            return "QUERY_VIEW";
        }

        [LineNumberTable(245)]
        protected internal override dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderAttributeContainer createCharacteristic(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure metaData, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure state)
        {
            // This view is passed both as parent and as a further argument, and the selection
            // state is passed as the event source.
            return new ProviderQvCharacteristic(this, (dramevel.ip.bi.@base.@event.IEventSource)getSelectionState(), metaData, state, this, getAbapVersion());
        }

        [LineNumberTable(257)]
        protected internal override dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderInfoObject createStructure(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure metaData, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure state)
        {
            ProviderQvStructure.bgz();
            // Builds the ProviderQvStructure type that synchronizeServerState casts getStructure
            // results back to.
            return new ProviderQvStructure(this, metaData, state, getAbapVersion());
        }

        [LineNumberTable(new byte[] {
            160, 250, 103
        })]
        public virtual ProviderQvDataCell getDataCellByKid(int kid)
        {
            // Builds or refreshes the data cells first, so dataCells is non-null for the id
            // lookup.
            getDataCells();
            return (ProviderQvDataCell)dataCells.getById(kid);
        }

        [LineNumberTable(new byte[] {
            161, 4, 102, 107, 119, 140
        })]
        public virtual java.util.List getConditions()
        {
            // Wraps stateConditions lazily and registers this view for list object state changes
            // of the wrapper.
            initializeState();
            if (conditions == null)
            {
                conditions = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RfcTableBackedList(getSessionAnchor(), stateConditions);
                conditions.registerListObjectStateChangedListener(this);
            }
            return conditions;
        }

        [LineNumberTable(new byte[] {
            161, 18, 102
        })]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCondition createCondition()
        {
            initializeState();
            // The condition is created with the next counter value, for example 1 right after a
            // reset, and is not added to the conditions list here.
            return new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.condition.ProviderQvCondition(this, ++conditionIdCounter);
        }

        [LineNumberTable(new byte[] {
            161, 27, 149, 98, 144, 103, 102, 144,
            162, 149, 162, 102, 199, 107, 127, 13,
            231, 69, 112, 139, 139, 107, 236, 69,
            112, 135, 112, 113, 107, 203, 103
        })]
        public override void onEvent(dramevel.ip.bi.@base.@event.IEvent @event)
        {
            // Variable-change events and their descendants skip this block and leave the result
            // set in sync.
            if (!@event.getType().isDescendant(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_CHANGE))
            {
                bool invalidateResultSet = true;
                if (@event.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED)
                {
                    dramevel.ip.bi.@base.@event.IEvent rootCause = @event.getRootCause();
                    // A state change caused by a member access mode change does not invalidate the
                    // result set, and neither does such an event arriving directly. All other
                    // events invalidate it.
                    if (rootCause != null && rootCause.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.MEMBER_ACCESS_MODE_CHANGED)
                    {
                        invalidateResultSet = false;
                    }
                }
                else if (@event.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.MEMBER_ACCESS_MODE_CHANGED)
                {
                    invalidateResultSet = false;
                }
                if (invalidateResultSet)
                {
                    isResultSetInSync = false;
                }
            }
            // Without backend locking the lock map is kept locally, so an axis or selection change
            // makes it stale and it is dropped. The first call here may also run the locking
            // check, which can create an RFC function.
            if (!isBackendValueLockingActive() && lockedDataCells != null)
            {
                if (@event.getSourceObject() is ProviderQvAxis || @event.getSourceObject() == selectionState)
                {
                    lockedDataCells = null;
                }
            }
            // After variables are submitted, an initialized view with backend locking tells its
            // data area to restart awareness for it.
            if (@event.getType() == dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestorBase.VARIABLES_SUBMITTED_REQUESTOR_NOTIFICATION && isStateInitialized() && dataArea != null && isBackendValueLockingActive())
            {
                dataArea.dataAreaAwarenessRestartNotification(this);
            }
            // Document changes invalidate the result set here as well, because getResultSet
            // synchronizes documents before executing.
            if (@event.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.DOCUMENTS_CHANGED)
            {
                isResultSetInSync = false;
            }
            // A change in a data cell's exception aggregation marks its member as changed when
            // that member is a formula.
            if (@event.getSource() is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.ProviderQvDataCellExceptionAggregation)
            {
                dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember member = ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.ProviderQvDataCellExceptionAggregation)@event.getSource()).getMember();
                if (member is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormula)
                {
                    ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.formula.ProviderQvFormula)member).setChanged();
                }
            }
            // The base class handles the event after the local bookkeeping above.
            base.onEvent(@event);
        }

        [LineNumberTable(new byte[] {
            161, 90, 108, 118, 130
        })]
        public virtual bool supportsDeleteData()
        {
            // Returns false when no capability service is available.
            dramevel.ip.bi.@base.application.environment.ICapabilityService capabilityService = getSystemDescription().getCapabilityService();
            if (capabilityService != null && capabilityService.isSupported((dramevel.ip.bi.@base.application.environment.SystemCapability) dramevel.ip.bi.bics.dataaccess.resource.bi.@base.BWProviderCapability.DELETE_DATA_CELLS))
            {
                return true;
            }
            return false;
        }

        [LineNumberTable(new byte[] {
            161, 110, 171, 103, 108, 118, 103, 101,
            167
        })]
        public virtual bool isAllowActiveConditionsDataEntry()
        {
            // The property is read at most once. A setter call before the first read skips it
            // entirely.
            if (!allowActiveConditionsDataEntry_Cached)
            {
                allowActiveConditionsDataEntry_Cached = true;
                dramevel.ip.bi.@base.application.environment.IPropertiesAccess properties = getApplication().getProperties();
                // Missing properties count as false.
                if (properties != null && properties.getBooleanValue(dramevel.ip.bi.bundle.conv.dac.res.bi.Registrator.PROPERTY_BICS_INPUT_ENABLE_CONDITIONS))
                {
                    allowActiveConditionsDataEntry = true;
                }
                else
                {
                    allowActiveConditionsDataEntry = false;
                }
            }
            return allowActiveConditionsDataEntry;
        }

        public virtual void setAllowActiveConditionsDataEntry(bool allow)
        {
            bool requested = allow;
            // Marks the value as known, so the property is never read afterwards.
            allowActiveConditionsDataEntry_Cached = true;
            allowActiveConditionsDataEntry = requested;
        }

        [LineNumberTable(new byte[] {
            161, 192, 107, 193, 113, 103, 177, 103,
            102, 147, 108, 115, 103, 99, 99, 109,
            116, 137, 103, 109, 109, 141, 109, 99,
            103, 148, 98, 103, 105, 101, 109, 144,
            159, 7, 231, 34, 235, 96, 103
        })]
        internal virtual void loadDataCellDetails()
        {
            // Runs once until a variable submit clears the flag.
            if (dataCellDetailsLoaded)
            {
                return;
            }
            // Without graceful failure the function is always expected to exist.
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction iRfcFunction = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_DATACELL_DETAILS");
            iRfcFunction.execute();
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table = iRfcFunction.getExportingParameters().getTable("E_THX_DETAILS");
            // Ensures dataCells is built before ids from the detail table are resolved.
            getDataCells();
            table.firstRow();
            java.util.Iterator iterator = table.iterator();
            while (iterator.hasNext())
            {
                iterator.next();
                int cellId = table.getInt("ID");
                ProviderQvDataCell providerQvDataCell = (ProviderQvDataCell)dataCells.getById(cellId);
                // Detail rows whose id matches no cell are skipped.
                if (providerQvDataCell != null)
                {
                    dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderMetaObject metaObject = null;
                    dramevel.ip.bi.km.@base.MetaObjectType metaObjectType = null;
                    string keyFigureTlogo = table.getString("KEYFIGURE_TLOGO");
                    // A meta object is created only when KEYFIGURE_TLOGO is non-empty and
                    // MetaObjectType.getByName resolves it. Otherwise null details are passed for
                    // it.
                    if (keyFigureTlogo != null && java.lang.String.instancehelper_length(keyFigureTlogo) > 0)
                    {
                        metaObjectType = dramevel.ip.bi.km.@base.MetaObjectType.getByName(keyFigureTlogo);
                    }
                    if (metaObjectType != null)
                    {
                        string keyFigureName = table.getString("KEYFIGURE_NAME");
                        string keyFigureText = table.getString("KEYFIGURE_TEXT");
                        metaObject = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderMetaObject(keyFigureName, keyFigureText, metaObjectType);
                    }
                    int sameSelectionAsId = table.getInt("SAME_SELECTION_AS");
                    ProviderQvDataCell sameSelectionCell = null;
                    // A non-zero SAME_SELECTION_AS makes the cell share another cell's selection.
                    // Example: row ID 5 with SAME_SELECTION_AS 3 gets cell 3's selection object.
                    // If cell 3 is absent, the nested SELECTION table is used instead.
                    if (sameSelectionAsId != 0)
                    {
                        sameSelectionCell = (ProviderQvDataCell)dataCells.getById(sameSelectionAsId);
                    }
                    object selection;
                    if (sameSelectionCell != null)
                    {
                        selection = sameSelectionCell.getSelection();
                    }
                    else
                    {
                        dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable selectionTable = table.getTable("SELECTION");
                        selection = createSelection(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.SelectionType.DATA_CELL_SELECTION, selectionTable, true);
                    }
                    providerQvDataCell.setDetails(metaObject, (dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection)selection);
                }
                table.nextRow();
            }
            // The flag is set only after the whole table has been processed.
            dataCellDetailsLoaded = true;
        }

        [LineNumberTable(new byte[] {
            161, 244, 102, 107, 107, 135, 103, 103
        })]
        public override void destroy()
        {
            // The base class is destroyed first, then the result set, axes and lock map are
            // released.
            base.destroy();
            if (resultSet != null)
            {
                resultSet.destroy();
                resultSet = null;
            }
            axes = null;
            lockedDataCells = null;
        }

        [LineNumberTable(new byte[] {
            162, 12, 102, 107
        })]
        public override void dataChangedNotification()
        {
            // Invalidation comes before the event, so listeners that read the result set on
            // DATA_CHANGED trigger a fresh execution.
            resetResultSetInSync();
            raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.DATA_CHANGED);
        }

        [LineNumberTable(647)]
        protected internal override dramevel.ip.bi.bics.dataaccess.consumer.selector.IDesignTimeInfo createDesignTimeInfo()
        {
            // The design time info is created here and read back through getDesignTimeInfo, which
            // getQvDesignTimeInfo casts.
            return new ProviderQvDesignTimeInfo(this);
        }

        [LineNumberTable(655)]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDesignTimeInfo getQvDesignTimeInfo()
        {
            return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDesignTimeInfo)getDesignTimeInfo();
        }

        [LineNumberTable(663)]
        public virtual bool supportsCurrencyTranslation()
        {
            // Any CURKZ value other than "N" counts as supported.
            return !java.lang.String.instancehelper_equals("N", metaQueryProperties.getString("CURKZ"));
        }

        [LineNumberTable(new byte[] {
            162, 45, 107, 127, 18, 145
        })]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation.IProviderQvCurrencyTranslationSetting getCurrencyTranslationSetting()
        {
            // Created lazily. The flag passed in is true only when CURKZ is "X". Its STATE_CHANGED
            // events reach onEvent and invalidate the result set.
            if (currencyTranslationSetting == null)
            {
                currencyTranslationSetting = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.currencytranslation.ProviderQvCurrencyTranslationSetting(getSessionAnchor(), stateQueryProperties, java.lang.String.instancehelper_equals("X", metaQueryProperties.getString("CURKZ")));
                currencyTranslationSetting.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
            }
            return currencyTranslationSetting;
        }

        public virtual int getResultSetSizeLimit()
        {
            return resultSetLimit;
        }

        public virtual void setResultSetSizeLimit(int limit)
        {
            // Only a different value invalidates the result set. Setting the same limit again
            // keeps it in sync.
            if (limit != resultSetLimit)
            {
                isResultSetInSync = false;
            }
            this.resultSetLimit = limit;
        }

        [LineNumberTable(702)]
        public virtual int getResultSetSize(dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet resultSet)
        {
            // The argument must be a ProviderResultSet, otherwise the cast throws.
            return ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderResultSet)resultSet).getResultSetSize();
        }

        [LineNumberTable(710)]
        public override dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType getDefaultVariableVariantContextType()
        {
            return dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.VARIABLE_VARIANT_CONTEXT_TYPE;
        }

        [LineNumberTable(new byte[] {
            162, 99, 103
        })]
        public virtual dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderResultSetMx createCursorResultSetProvider(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType type)
        {
            // The type argument is not used, and each call returns a new cursor provider for this
            // view.
            dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.cursor.BWProviderResultSetMx result = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.cursor.BWProviderResultSetMx(this);
            return result;
        }

        [LineNumberTable(new byte[] {
            162, 108, 169, 171, 139, 102, 103, 135,
            105, 144, 109, 113, 162
        })]
        public override bool prepareForEvent(dramevel.ip.bi.@base.application.preparation.PreparationEvent preparationEvent, dramevel.ip.bi.@base.application.preparation.IPreparationContext context)
        {
            // The base result is kept unless the step below is added.
            bool prepared = base.prepareForEvent(preparationEvent, context);
            // Before a result set is fetched, and while the backend state is out of sync, a
            // set-state RFC is queued as a preparation step. This view listens for its
            // PREPARATION_STEP_EXECUTED event.
            if (preparationEvent == dramevel.ip.bi.@base.application.preparation.PreparationEvent.QUERY_VIEW_BEFORE_RESULT_SET && !isAbapInSync)
            {
                initializeState();
                dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction iRfcFunction = createSetStateFunction();
                doPreprocessingForPreparationFunction(iRfcFunction);
                preparationStep = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.preparation.PreparationStepRfc(context, this, preparationEvent, retrieveBundleServiceExecutorFromContext(context, null), iRfcFunction);
                context.addPreparationStep(preparationStep);
                preparationStep.registerEventListener(dramevel.ip.bi.@base.application.preparation.EventTypes.PREPARATION_STEP_EXECUTED, this);
                prepared = true;
            }
            return prepared;
        }

        [LineNumberTable(new byte[] {
            162, 171, 108, 118, 130
        })]
        public virtual bool supportsNewLineCheckService()
        {
            // Returns false when no capability service is available.
            dramevel.ip.bi.@base.application.environment.ICapabilityService capabilityService = getSystemDescription().getCapabilityService();
            if (capabilityService != null && capabilityService.isSupported((dramevel.ip.bi.@base.application.environment.SystemCapability) dramevel.ip.bi.bics.dataaccess.resource.bi.@base.BWProviderCapability.NEW_LINE_CHECK))
            {
                return true;
            }
            return false;
        }

        [LineNumberTable(new byte[] {
            158, 197, 131, 107, 103, 101, 135
        })]
        public virtual bool setDeltaUpdateEnabled(bool enable)
        {
            bool requested = enable;
            // The request is honoured only with backend support. Example: asking for true without
            // the capability stores false and returns false.
            if (supportsBackendResultSetDeltaUpdate())
            {
                deltaUpdateEnabled = requested;
            }
            else
            {
                deltaUpdateEnabled = false;
            }
            return deltaUpdateEnabled;
        }

        public virtual bool isDeltaUpdateEnabled()
        {
            return deltaUpdateEnabled;
        }

        public virtual string getUniqueID()
        {
            // The unique id is the inherited handle.
            return handle;
        }

        [LineNumberTable(new byte[] {
            162, 201, 107, 194, 107, 194, 107, 194
        })]
        public virtual bool isPlanningSyncNeeded()
        {
            // A sync is needed only with backend locking on, data entry on, a result set already
            // fetched once, and that result set now stale.
            if (!isBackendValueLockingActive())
            {
                return false;
            }
            if (!isDataInputEnabled)
            {
                return false;
            }
            if (resultSet == null)
            {
                return false;
            }
            return !isResultSetInSync;
        }

        [LineNumberTable(new byte[] {
            162, 231, 107, 135
        })]
        public virtual void syncStateForPlanning()
        {
            // Runs the server sync under the same locking and data-entry conditions as
            // needsPlanningSyncNotification.
            if (needsPlanningSyncNotification())
            {
                synchronizeServerState();
            }
        }

        [LineNumberTable(new byte[] {
            162, 255, 108, 108, 102, 113, 108, 139,
            101, 171
        })]
        public virtual int getDataCellKidMultiplier()
        {
            // Resolved once. After that the field is positive and returned directly.
            if (kidMultiplier <= 0)
            {
                dramevel.ip.bi.@base.application.environment.ICapabilityService capabilityService = getSystemDescription().getCapabilityService();
                if (capabilityService != null)
                {
                    // A capability version of 0 or less, or a missing capability service, falls
                    // back to 1000. Example: version 500 is used as is, version 0 gives 1000.
                    kidMultiplier = capabilityService.getVersion(dramevel.ip.bi.bics.dataaccess.resource.bi.@base.BWProviderCapability.KID_MULTIPLIER);
                    if (kidMultiplier <= 0)
                    {
                        kidMultiplier = 1000;
                    }
                }
                else
                {
                    kidMultiplier = 1000;
                }
            }
            return kidMultiplier;
        }

        public virtual void notifyDisaggrChange()
        {
            // Consumed by the next getDataCells call that finds the cells already built.
            disaggregationModeChanged = true;
        }

        public virtual void resetCounter()
        {
            // The next createCondition will hand out id 1.
            conditionIdCounter = 0;
        }

        [LineNumberTable(new byte[] {
            163, 26, 112, 152
        })]
        public virtual bool supportsAdHocHierarchies()
        {
            // The capability service is fetched twice. A null service means not supported.
            return getSystemDescription().getCapabilityService() != null && getSystemDescription().getCapabilityService().isSupported((dramevel.ip.bi.@base.application.environment.SystemCapability) dramevel.ip.bi.bics.dataaccess.resource.bi.@base.BWProviderCapability.SUPPORTS_ADHOC_HIERARCHIES);
        }

        public virtual bool isBufferFilled()
        {
            // Reports the inherited buffer flag.
            return buffer;
        }

        [LineNumberTable(new byte[] {
            163, 39, 102, 127, 1, 147
        })]
        public virtual bool isDisaggregateWithoutData()
        {
            initializeState();
            // A backend whose query properties lack this field reports false.
            return metaQueryProperties != null && metaQueryProperties.hasField("DISAGGREGATE_WITHOUT_DATA") && metaQueryProperties.getBoolean("DISAGGREGATE_WITHOUT_DATA");
        }

        [LineNumberTable(new byte[] {
            163, 48, 102, 127, 1, 147
        })]
        public virtual bool isNewLinesOnAnyLevel()
        {
            initializeState();
            // Like isDisaggregateWithoutData, a missing field reads as false.
            return metaQueryProperties != null && metaQueryProperties.hasField("NEW_LINES_ON_ANY_LEVEL") && metaQueryProperties.getBoolean("NEW_LINES_ON_ANY_LEVEL");
        }

        [LineNumberTable(new byte[] {
            163, 57, 102, 103
        })]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCapabilities getCapabilities()
        {
            // Returns the shared INSTANCE and adds this view to it as provider context on every
            // call.
            dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.capability.ProviderQvCapabilities instance = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.capability.ProviderQvCapabilities.INSTANCE;
            instance.addProviderContext(this);
            return instance;
        }

        [LineNumberTable(948)]
        public virtual bool hasDocumentApplication()
        {
            return hasDocumentApplicationApplied();
        }

        [LineNumberTable(new byte[] {
            163, 75, 107, 103, 108, 118, 103, 101,
            167
        })]
        public virtual bool isNewMasterDataSupported()
        {
            // Read once from the application property. Missing properties count as false, and no
            // setter overrides it.
            if (!newMasterDataSupported_Cached)
            {
                newMasterDataSupported_Cached = true;
                dramevel.ip.bi.@base.application.environment.IPropertiesAccess properties = getApplication().getProperties();
                if (properties != null && properties.getBooleanValue(dramevel.ip.bi.bundle.conv.dac.res.bi.Registrator.PROPERTY_BICS_NEW_MASTER_DATA))
                {
                    newMasterDataSupported = true;
                }
                else
                {
                    newMasterDataSupported = false;
                }
            }
            return newMasterDataSupported;
        }

        [LineNumberTable(new byte[] {
            163, 88, 107, 107, 107, 101, 108, 108,
            113, 103, 113, 114, 127, 8, 239, 56,
            240, 76
        })]
        [Signature("()Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/queryview/exceptionaggregation/ProviderQvDataCellExceptionAggregationGroup;>;")]
        internal virtual java.util.Map getProviderAggregationModeGroups()
        {
            // Built once per instance, then returned from the field without reading the table
            // again.
            if (aggregationModeGroups == null)
            {
                aggregationModeGroups = new java.util.HashMap();
                providerRfcAggregationModeGroups.beforeFirstRow();
                while (providerRfcAggregationModeGroups.hasNext())
                {
                    providerRfcAggregationModeGroups.nextRow();
                    dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow tableRow = providerRfcAggregationModeGroups.getTableRow();
                    int groupNameId = tableRow.getInt(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.ProviderQvDataCellExceptionAggregationConstants.RFC_GROUP_NAME_ID.getName());
                    // The group name comes from bwIdMapper applied to the row's integer id. A
                    // later row with the same name replaces the earlier entry in the map.
                    string groupName = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.ProviderQvDataCellExceptionAggregationConstants.bwIdMapper(groupNameId);
                    int maxRefChars = tableRow.getInt(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.ProviderQvDataCellExceptionAggregationConstants.RFC_MAX_REF_CHARS.getName());
                    dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table = tableRow.getTable(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.ProviderQvDataCellExceptionAggregationConstants.RFC_TS_CHANMID.getName());
                    // Each group gets its aggregation modes table, its maximum reference count and
                    // the characteristic objects resolved from the nested table by
                    // getProviderCharacteristics.
                    dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.ProviderQvDataCellExceptionAggregationGroup value = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.ProviderQvDataCellExceptionAggregationGroup(getSessionAnchor(), tableRow.getTable(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.ProviderQvDataCellExceptionAggregationConstants.RFC_T_AGGRE_MODES.getName()), groupName, maxRefChars, getProviderCharacteristics(table));
                    aggregationModeGroups.put(groupName, value);
                }
            }
            return aggregationModeGroups;
        }

        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvAxis dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis)
        {
            // Interface calls are forwarded to the public getAxis, so they get the same
            // initialization and axis mapping.
            return getAxis(axis);
        }

        [HideFromJava]
        dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView.getResultSet()
        {
            // Interface calls are forwarded to the public getResultSet, so the in-sync check
            // applies to them too.
            return getResultSet();
        }

        [HideFromJava]
        dramevel.ip.bi.@base.application.IApplication dramevel.ip.bi.@base.application.service.IService.getApplication()
        {
            // Returns the inherited application, cast to IApplication for this interface.
            return (dramevel.ip.bi.@base.application.IApplication)getApplication();
        }

        [NameSig("getAxis", "(Ldramevel.ip.bi.bics.dataaccess.base.constants.Axis;)Ldramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvAxis;")]
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvAxis __n9452012cd54fc96680d67a52(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis obj0)
        {
            // Forwards to getAxis with the interface return type. EditorBrowsable hides it from
            // code completion.
            return getAxis(obj0);
        }

        [NameSig("getResultSet", "()Ldramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet;")]
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet __nfdaa8715d30c5e1c06232623()
        {
            // Forwards to getResultSet with the interface return type, hidden from code completion
            // in the same way.
            return getResultSet();
        }
    }
}

/*
 * Wraps BICS planning objects for the model layer. CrPropertyBICSBase is a property holding a live
 * CrBicsBase value that is not serialized; it records the value's reference key and type so
 * OnDeserialized can fetch a fresh wrapper from the active application's query view.
 * CrPlanningFunction wraps a BICS planning function for a CrPlanningFunctionUsage. It forwards the
 * function selector's state-change events as FunctionChangedEvent and tracks, from the usage's
 * change events, whether the selector needs an update or a reset. On UpdateFunctionSelector or
 * LinkAndUpdateFunctionSelector it copies the selection of the usage's selector data provider into
 * the function selector, optionally storing it as filter entries. PrepareAndSubmitVariables
 * prepares the variables before Execute runs the function.
 */
using System;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using java.util;

namespace dramevel.ip.bi.pioneer.core.models
{
    [Serializable]
    public class CrPropertyBICSBase : CoPropertyBase
    {
        /// <summary>
        /// The live BICS object is excluded from serialization; OnDeserialized rebuilds it from
        /// mRefKey, mAssemblyName and mTypeName.
        /// </summary>
        [NonSerialized()] 
        private CrBicsBase mValue;

        /// <summary>
        /// Assembly full name and short type name of the value, recorded by the CrBICSBaseValue
        /// setter and handed to the custom binder after deserialization.
        /// </summary>
        private string mAssemblyName;
        private string mTypeName;

        public CrBicsBase CrBICSBaseValue    // no model but BICS base value
        {
            get
            {
                return mValue;
            }
            // Besides storing the value, records its reference key and type so it can be restored
            // after deserialization; a null value sets all three to empty strings, which makes
            // OnDeserialized skip the restore.
            set
            {
                mValue = value;
                if (mValue != null)
                {
                    mRefKey = mValue.RefKey;
                    mAssemblyName = mValue.GetType().Assembly.FullName;
                    mTypeName = mValue.GetType().Name;
                }
                else
                {
                    mRefKey = "";
                    mAssemblyName = "";
                    mTypeName = "";
                }

                base.Value = value;
            }
        }

        public override object Value
        {
            get => mValue;
            // Any value that is not a CrBicsBase, including null, clears the property instead of
            // being stored, so Value returns either a CrBicsBase or null.
            set
            {
                if (value is CrBicsBase bicsValue)
                    CrBICSBaseValue = bicsValue;
                else
                    CrBICSBaseValue = null;
            }
        }

        /// <summary>
        /// Creates an empty instance and lets CreateFrom copy this property's state into it.
        /// </summary>
        public override object Clone()
        {
            CrPropertyBICSBase propertyClone = new CrPropertyBICSBase();
            propertyClone.CreateFrom(this);
            return propertyClone;
        }

        /// <summary>
        /// Prefers the wrapped value's text; base.ToString is used only when no value is set.
        /// </summary>
        public override string ToString()
        {
            String valueAsString = base.ToString();
            if (CrBICSBaseValue != null)
            {
                valueAsString = CrBICSBaseValue.ToString();
            }
            return valueAsString;
        }

        /// <summary>
        /// Reference key of the wrapped value, used after deserialization both to find the query
        /// view and to request the wrapper from it.
        /// </summary>
        private string mRefKey = "";

        /// <summary>
        /// Restores only when both assembly and type names were recorded: binds them to a Type,
        /// then asks the active application's query view with key mRefKey for a wrapper of that
        /// type and assigns it through CrBICSBaseValue, which records the key and type again.
        /// </summary>
        public override void OnDeserialized()
        {
            Type lType = null;

            if (!string.IsNullOrEmpty(mAssemblyName) && !string.IsNullOrEmpty(mTypeName))
            {
                CoXmlFormatter.CustomBinder lCustomBinder = new CoXmlFormatter.CustomBinder();
                lType = lCustomBinder.BindToType(mAssemblyName, mTypeName);
                if (!string.IsNullOrEmpty(mAssemblyName))
                {
                    CrBICSBaseValue = CrSession.Instance.ActiveApplication.GetQueryView(mRefKey).GetBicsWrapper(mRefKey, lType);
                }
            }
        }

        /// <summary>
        /// Clears only the live object; the recorded key, assembly name and type name remain.
        /// </summary>
        protected override void ResetConcreteValue()
        {
            mValue = null;
        }
    }

    [Serializable]
    public class CrPlanningFunction : CrPlanningObject
    {
        public enum EventType
        {
            FunctionSelectorEvent,
            TYPE_CHANGED_DATA,
            PLANNING_FUNCTION_DISPLAY_COMPLETED
        };

        // keep sequence of order
        private enum SelectorState
        {
            UpToDate,
            UpdatePending,
            ResetPending
        }

        /// <summary>
        /// The usage this function belongs to; its key serves as RefKey and its change events drive
        /// the selector state.
        /// </summary>
        private CrPlanningFunctionUsage _planningFunctionUsage;
        public class EventArgs : CoEventArgs
        {
            public EventType Type { get; set; }
            public CrPlanningFunction PlanningFunction { get; set; }
            private IEvent _bicsEvent;

            public EventArgs(EventType type, CrPlanningFunction planningFunction)
            {
                Type = type;
                PlanningFunction = planningFunction;
            }

            public EventArgs(EventType iType, CrPlanningFunction iPf, IEvent bicsEvent)
            {
                Type = iType;
                PlanningFunction = iPf;
                _bicsEvent = bicsEvent;
            }
        };

        /// <summary>
        /// Invoked by PrepareAndSubmitVariables when the variable check fails, so the caller can
        /// refresh variable values before sample values are applied.
        /// </summary>
        public delegate void UpdateVariableValues();

        /// <summary>
        /// Handlers are not serialized; the event carries the selector state changes forwarded by
        /// onEvent.
        /// </summary>
        [field: NonSerialized()]
        public event CommonEventHandler FunctionChangedEvent;

        /// <summary>
        /// Starts as UpdatePending so the first UpdateFunctionSelector call can copy the selector's
        /// values; ResetPending additionally makes the next processing discard and rebuild the
        /// usage's filter entries.
        /// </summary>
        private SelectorState _selectorToFunctionSelectorPending = SelectorState.UpdatePending;
        /// <summary>
        /// Key of the selector data provider last copied into the function selector, compared by
        /// UpdateFunctionSelector to detect a switched or removed provider.
        /// </summary>
        private string _currentSelectorName = String.Empty;

        public CrPlanningFunctionUsage PlanningFunctionUsage => _planningFunctionUsage;

        /// <summary>
        /// Subscribes to the usage's model changes and records the current selector data provider
        /// key, so an unchanged provider is not treated as a new one later.
        /// </summary>
        public CrPlanningFunction(CrPlanningFunctionUsage planningFunctionUsage, IPlanningFunction bicsPlanningFunction)
        {
            _planningFunctionUsage = planningFunctionUsage;
            if (_planningFunctionUsage != null)
            {
                _planningFunctionUsage.ModelChangedEvent += EhFunctionUsageChangedEvent;
                if (_planningFunctionUsage.SelectorDataProvider != null)
                {
                    _currentSelectorName = _planningFunctionUsage.SelectorDataProvider.Key.StringValue;
                }
            }

            BicsObject = bicsPlanningFunction;
        }

        /// <summary>
        /// The usage key identifies this function whenever a usage is present.
        /// </summary>
        public override string RefKey
        {
            get
            {
                if (_planningFunctionUsage == null) return base.RefKey;
                return _planningFunctionUsage.Key.StringValue;
            }
        }

        public IPlanningFunction BicsPlanningFunction => (IPlanningFunction) BicsObject;

        public override object BicsObject
        {
            // Null is ignored, so the current object stays set; Release clears it through
            // base.BicsObject instead. When a function replaces another, the listener is removed
            // from the old selector before the new one is stored, and the new selector then
            // registers this object for STATE_CHANGED events.
            set
            {
                if (value != null)
                {
                    if (BicsObject != null) // unregister before release
                    {
                        UnRegister();
                    }

                    base.BicsObject = value;
                    BicsPlanningFunction.getSelector().registerEventListener(EventTypes.STATE_CHANGED, this);
                }
            }
            get { return base.BicsObject; }
        }

        /// <summary>
        /// Receives the registered STATE_CHANGED events from the BICS selector and forwards each
        /// one as a FunctionSelectorEvent.
        /// </summary>
        public override void onEvent(IEvent ev)
        {
            OnFunctionSelectorChanged(new EventArgs(EventType.FunctionSelectorEvent, this, ev));
        }

        /// <summary>
        /// Changes that may alter the selector's content mark an update as pending: data provider
        /// events, a changed query result set, a changed selector, the PlanFunctionFilter property,
        /// or a plan config entry of filter type. They never downgrade a pending reset. Assigning a
        /// new selector marks a reset.
        /// </summary>
        private void EhFunctionUsageChangedEvent(CoEventArgs eventArgs)
        {
            CoPropertyBase.EventArgs pfPropertyChangedEventArgs = eventArgs as CoPropertyBase.EventArgs;
            if (eventArgs is CrDataProviderEventArgs ||
                (eventArgs is CrQueryView.EventArgs queryViewArgs &&
                 queryViewArgs.Type == CrQueryView.EventType.QueryResultSetChanged) ||
                (eventArgs is CrSelector.EventArgs selectorArgs &&
                 selectorArgs.Type == CrSelector.EventType.SelectorChanged) ||
                (pfPropertyChangedEventArgs != null &&
                 pfPropertyChangedEventArgs.Type == CoPropertyBase.EventType.PropertyValueChanged &&
                 pfPropertyChangedEventArgs.Property.Name == "PlanFunctionFilter") ||
                (pfPropertyChangedEventArgs != null &&
                 pfPropertyChangedEventArgs.Type == CoPropertyBase.EventType.PropertyValueChanged &&
                 pfPropertyChangedEventArgs.Property.Name == "PropertyPlanConfigEntry" &&
                 pfPropertyChangedEventArgs.Property.Value is CrPlanningConfigEntry entry &&
                 entry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Filter)
               )
            {
                if (_selectorToFunctionSelectorPending != SelectorState.ResetPending)
                {
                    _selectorToFunctionSelectorPending = SelectorState.UpdatePending;
                }
            }
            else if (eventArgs is CrPlanningFunctionUsage.EventArgsFunctionUsage args &&
                     args.Type == CrPlanningFunctionUsage.EventTypeFunctionUsage.SelectorAssigned)
            {
                _selectorToFunctionSelectorPending = SelectorState.ResetPending;
            }
        }

        protected virtual void OnFunctionSelectorChanged(CoEventArgs eventArgs)
        {
            FunctionChangedEvent?.Invoke(eventArgs);
        }



        /// <summary>
        /// Empties the selection components of each usage characteristic named in filterList that
        /// supports a selection state; unknown keys are skipped.
        /// </summary>
        private void DeleteFilterValues(List<string> filterList)
        {
            foreach (string key in filterList)
            {
                var filterCharacteristic = _planningFunctionUsage.GetCharacteristic(key);
                if(filterCharacteristic != null)
                {
                    if (filterCharacteristic.supportsSelectionState())
                    {
                        filterCharacteristic.getSelectionState().getComponents().clear();
                    }
                }                
            }
        }

        /// <summary>
        /// Looks up the function selector characteristic matching the component. It first tries the
        /// name, accepted only if it supports a selection state, and otherwise takes the first
        /// selectable characteristic with the same base info object name; it returns null if
        /// neither matches.
        /// </summary>
        private ICharacteristic GetSelectorCharacteristic(IComponent component)
        {
            var selector = BicsPlanningFunction.getSelector();

            var selectorCharacteristic = selector.getCharacteristic(component.getInfoObject().getName());
            if (selectorCharacteristic != null && selectorCharacteristic.supportsSelectionState())
            {
                return selectorCharacteristic;
            }

            selectorCharacteristic = null;
            var selectableCharacteristic = selector.getSelectableCharacteristicsExt();
            string baseName = component.getInfoObject().getBaseInfoObjectName();
            foreach (ICharacteristic iCharacteristic in selectableCharacteristic.OfType<ICharacteristic>())
            {
                if (baseName.Equals(iCharacteristic.getBaseInfoObjectName()))
                {
                    selectorCharacteristic = iCharacteristic;
                    break;
                }
            }
            return selectorCharacteristic;
        }

        /// <summary>
        /// The order of checks decides: a characteristic listed in the usage's filter keys is taken
        /// even if it also has a cell reference, one with a cell reference is skipped, and any
        /// other is taken only when checkEmpty is set and its input string is empty. Example: not a
        /// filter key, no cell reference, checkEmpty true and input "" gives true.
        /// </summary>
        private bool CheckAddSelection(ICharacteristic filterCharacteristic, bool checkEmpty)
        {
            bool retVal = false;

            if (filterCharacteristic == null)
                return false;

            string filterName = filterCharacteristic.getName();
            string selectorFilterValue = filterCharacteristic.getSelectionState().getInputString();

            if (_planningFunctionUsage.GetFilterKeys().Contains(filterName))
            {
                retVal = true;
            }
            else if (_planningFunctionUsage.GetCellReferences().ContainsKey(filterName))
            {
                retVal = false;
            }
            else if (checkEmpty && string.IsNullOrEmpty(selectorFilterValue))
            {
                retVal = true;
            }
            return retVal;
        }

        public override bool CheckValid()
        {
            return BicsPlanningFunction != null;
        }

        /// <summary>
        /// Returns null when there is no function or variable processor, and also when the first
        /// check passes; in that case variables are submitted only if they were not submitted
        /// already.
        /// </summary>
        public List<IVariable> PrepareAndSubmitVariables(CrPlanningFunction.UpdateVariableValues updateVariableValuesDelegate)
        {
            List<IVariable> mandatoryVariables = null;
            if (BicsPlanningFunction == null || VariableProcessor == null) return null;

            bool result = VariableProcessor.checkValues(true);
            if (! result)
            {
                CoLogger.Write("VariableProcessor.checkValues = false --> updateVariableValuesDelegate", CoLogger.Severity.Path);
                updateVariableValuesDelegate();

                // check mandatory
                foreach (IVariable variable in InputVariables)
                {
                    // Mandatory variables still without input after the refresh are collected for
                    // the caller; the list stays null when there are none.
                    if (variable.isMandatory() && string.IsNullOrEmpty(variable.getInputString()))
                    {
                        if (mandatoryVariables == null)
                        {
                            mandatoryVariables = new List<IVariable>();
                        }
                        mandatoryVariables.Add(variable);
                    }
                }

                CoLogger.Write("VariableProcessor.checkValues = false --> applySampleValues", CoLogger.Severity.Path);
                // if there are some non-mandatory variables, check only non-mandatory ones and apply sample values
                result = VariableProcessor.applySampleValues(true);

                if (!result)
                {
                    //Formula variables are not displayed and should not be checked by VariableProcessor. 
                    //Use null value to exclude validation error for this MV. 
                    InitializeFormulaVariablesWithNullValue();
                    
                    //check variable check reports result again
                    result = VariableProcessor.checkValues(true);
                }

                // Variables are submitted only when either the sample values applied or the
                // repeated check passed.
                if (result)
                {
                    result = VariableProcessor.submitVariables();
                }

                // If submission did not happen, a message is inserted first in the session
                // messenger.
                if (!VariableProcessor.isSubmitted())
                {
                    int errorCode = 109001;
                    CoMessengerConfig config = new CoMessengerConfig(CoeMessageType.Success, errorCode);
                    config.InsertAtPosition = 0;
                    CrSession.Instance.Messenger.Add(config, null);
                }
            }
            else if (!VariableProcessor.isSubmitted())
            {
                result = VariableProcessor.submitVariables();
            }

            // The submission result is not returned; callers get only the mandatory variables
            // lacking input.
            return mandatoryVariables;
        }
        
        /// <summary>
        /// The selection source is the data provider's BICS selector when it is a ready selector,
        /// otherwise its query view when that is ready; in any other case the function selector
        /// stays unchanged.
        /// </summary>
        private void FillSelector(ICrDataProvider selectorDataprovider, bool newFilter)
        {
            // by keeping the future (selector) filter values in dictionary only one 
            // ExecutionCrPlanningConfigEntry per characteristic is assigned to _planningFunctionUsage
            // selector components (in order to fulfill visibility rules) may contain values for overlapping or identical ranges
            Dictionary<string, CrPlanningConfigEntry> filterValues = new Dictionary<string, CrPlanningConfigEntry>();
            if (BicsPlanningFunction != null)
            {
                if (selectorDataprovider != null)
                {
                    ISelector bicsSelector = null;
                    if (selectorDataprovider.IsSelector())
                    {
                        if (selectorDataprovider.IsSelectorReady())
                            bicsSelector = selectorDataprovider.CrSelector.BicsSelector;
                    }
                    else if (selectorDataprovider.IsQueryViewReady())
                        bicsSelector = selectorDataprovider.CrQueryView.QueryView;

                    if (bicsSelector != null)
                    {
                        // Each component of the effective selection's cartesian product is copied
                        // into the matching function selector characteristic, with the hierarchy
                        // cleared before the components are replaced.
                        foreach (IComponent component in bicsSelector.getEffectiveSelection().getCartesianProduct()
                            .getComponents().OfType<IComponent>())
                        {
                            ICharacteristic selectorCharacteristic = GetSelectorCharacteristic(component);
                            if ((selectorCharacteristic != null) && CheckAddSelection(selectorCharacteristic, newFilter))
                            {
                                selectorCharacteristic.setHierarchy(null);
                                selectorCharacteristic.getSelectionState().replaceComponents(component, true);
                                // With newFilter, the characteristic's resulting input string is
                                // parsed into a fresh component list and stored as a filter config
                                // entry; a string the list rejects is only logged.
                                if (newFilter)
                                {
                                    CrPlanningConfigEntry crPlanningConfigEntry =
                                        new CrPlanningConfigEntry(_planningFunctionUsage,
                                            CrPlanningConfigEntry.CreReferenceType.Filter);
                                    crPlanningConfigEntry.Characteristic = selectorCharacteristic;
                                    IComponentList iComponentList =
                                        selectorCharacteristic.createSelectionComponentList();
                                    string filterString = selectorCharacteristic.getSelectionState().getInputString();
                                    if (iComponentList.setInputString(filterString))
                                    {
                                        crPlanningConfigEntry.Components = iComponentList;
                                        // Keyed by characteristic name, so a later component for
                                        // the same characteristic overwrites the earlier entry.
                                        filterValues[selectorCharacteristic.getName()] = crPlanningConfigEntry;
                                    }
                                    else
                                    {
                                        CoLogger.Write("Filter value could not be assigned: " + filterString + " to characteristic: " + selectorCharacteristic.getName(), CoLogger.Severity.Error);
                                    }
                                }
                            }
                        }
                        // Entries are handed to the usage once, after all components are
                        // processed.
                        if (newFilter)
                        {
                            PlanningFunctionUsage.AddFilterEntries(filterValues);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Forces a full relink: ResetPending makes ProcessorSelector build new filter entries,
        /// although existing entries are not deleted because false is passed; the state ends as
        /// UpToDate.
        /// </summary>
        public void LinkAndUpdateFunctionSelector()
        {
            _selectorToFunctionSelectorPending = SelectorState.ResetPending;
            ProcessorSelector(false);
            _selectorToFunctionSelectorPending = SelectorState.UpToDate;
        }

        /// <summary>
        /// Only marks the state UpToDate unless an update is pending and the provider situation
        /// changed: resetFilter is set, no provider was copied before, the provider key differs, or
        /// the provider was removed while a key was recorded. Example: UpdatePending, recorded key
        /// "A", provider key "A" and resetFilter false give no update.
        /// </summary>
        public void UpdateFunctionSelector(bool resetFilter = false)
        {
            bool update = false;

            if (_selectorToFunctionSelectorPending != SelectorState.UpToDate)
            {
                if (PlanningFunctionUsage.SelectorDataProvider != null)
                {
                    if (resetFilter)
                    {
                        update = true;
                    }
                    else if ((string.IsNullOrEmpty(_currentSelectorName)))
                    {
                        update = true;
                    }
                    else if (_currentSelectorName != PlanningFunctionUsage.SelectorDataProvider.Key.StringValue)
                    {
                        update = true;
                    }
                }
                else if (! (string.IsNullOrEmpty(_currentSelectorName)))
                {
                    update = true;
                }
            }
            if (update)
            {
                // Existing filter entries are deleted only when the pending state is a reset.
                bool deleteFilterEntries = _selectorToFunctionSelectorPending == SelectorState.ResetPending;
                ProcessorSelector(deleteFilterEntries);
            }
            // Runs on every call, so the pending state is consumed even when nothing was
            // processed.
            _selectorToFunctionSelectorPending = SelectorState.UpToDate;
        }

        /// <summary>
        /// Clears the values of the usage's current filter characteristics and, if asked, deletes
        /// the filter entries. It then refills from the selector data provider, creating new
        /// entries only under ResetPending, and records the provider key, which becomes null when
        /// there is no provider.
        /// </summary>
        private void ProcessorSelector(bool deleteFilterEntries)
        {
            var filterValues = _planningFunctionUsage.GetFilterKeys();
            DeleteFilterValues(filterValues);
            if (deleteFilterEntries)
            {
                PlanningFunctionUsage.DeleteFilterEntries();
            }

            if (PlanningFunctionUsage.SelectorDataProvider != null)
            {
                bool newFilter = _selectorToFunctionSelectorPending == SelectorState.ResetPending;
                FillSelector(PlanningFunctionUsage.SelectorDataProvider, newFilter);
            }
            _currentSelectorName = PlanningFunctionUsage?.SelectorDataProvider?.Key.StringValue;
        }
        
        /// <summary>
        /// Requires a ready usage with object info on a planning system and a non-null planning
        /// data area.
        /// </summary>
        public bool IsExecutable()
        {
            return PlanningFunctionUsage.IsPlanningFunctionReady() && PlanningFunctionUsage.ObjectInfo != null && PlanningFunctionUsage.ModelApplication.IsPlanningSystemInfo(PlanningFunctionUsage.ObjectInfo.SystemInfo, false) && !PlanningFunctionUsage.ModelApplication.IsPlanningDataAreaNull();
        }

        /// <summary>
        /// Fails when the application refuses execution for the object info, when an assigned
        /// selector data provider is not ready, or when no function is set; otherwise it runs the
        /// function only if the function reports itself executable.
        /// </summary>
        public override bool Execute()
        {
            bool result = false;
            var model = PlanningFunctionUsage;

            if (model.ModelApplication.CheckPlanningObjectExecution(model.ObjectInfo, true))
            {
                if (model.SelectorDataProvider != null)
                {
                    if (!model.IsSelectorDataProviderReady()) return false;
                }

                IPlanningFunction bicsFunction = BicsPlanningFunction;
                if (bicsFunction == null) return false;

                if (bicsFunction.executable())
                {
                    result = bicsFunction.execute();
                }
            }
            return result;
        }

        /// <summary>
        /// Removes the selector listener and releases the service before clearing the object;
        /// base.BicsObject is used because the overridden setter ignores null.
        /// </summary>
        public override void Release()
        {
            if (BicsPlanningFunction != null)
            {
                UnRegister();

                BicsPlanningFunction.getApplication().releaseService(BicsPlanningFunction, BicsPlanningFunction.getApplication());
                base.BicsObject = null;
            }
        }

        /// <summary>
        /// Acts only while an object is set, since the listener is registered on that object's
        /// selector.
        /// </summary>
        public void UnRegister()
        {
            if (BicsObject != null)
            {
                BicsPlanningFunction.getSelector().unregisterEventListener(EventTypes.STATE_CHANGED, this);
            }
        }
    }
}

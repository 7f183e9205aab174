using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variableprocessor.variants;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess;
using dramevel.ip.bi.@base.service.session;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Connectivity;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Connections.SystemInfoProvider;
using dramevel.ip.bi.pioneer.core.Interfaces;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.messagehandling;
using dramevel.ip.bi.pioneer.core.utils;
using CrPlanningVariable = dramevel.ip.bi.pioneer.core.models.CrVariable;
using ICoeMsgType = dramevel.ip.bi.pioneer.common.commands.CoeMessageType;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using ArrayList = System.Collections.ArrayList;

namespace dramevel.ip.bi.pioneer.core.models
{
    /// <summary>
    /// Contains all information about a single usage of a planning object.
    /// </summary>
    [Serializable]
    public abstract class CrPlanningObjectUsage : CrModelBase, ICloneable, ICoNameTextSupport, IReleasable
    {
        public const string XmlPlanObjectKey = "Key";
        protected const string XmlChangedData = "ChangedData";
        /// <summary>
        /// The XML element name is spelled "DetltaMode"; renaming it would break reading of saved
        /// files.
        /// </summary>
        protected const string XmlDeltaMode = "DetltaMode";
        protected const string XmlAlvlName = "ALVL_Name";
        protected const string PropertyChangedData = "ChangedData";
        protected const string XmlReferenceConfiguration = "ReferenceConfiguration";
        protected const string XmlVariableRefConfig = "VariableRefConfig";
        protected const string XmlBicsViewHeader = "BICS_VIEW_HEADER";
        protected const string XmlBicsView = "BICS_VIEW";
        protected const string XmlVariablesHeader = "Variables_Header";
        protected const string XmlVariables = "VARIABLES";
        protected const string XmlTechName = "TechnicalName";
        protected const string XmlReferenceType = "ReferenceType";
        protected const string XmlCellAdress = "CellAdress";

        public enum EventType
        {
            BeforePlanningObjectRemove,
            PlanningObjectAssigned
        }

        private CoPlanningObjectInfo _planObjectInfo;


        private CoPropertyBool _changedData;
        /// <summary>
        /// DeltaALVL
        /// </summary>
        private CoPlanningObjectInfo _deltaALVL;

        [NonSerialized]
        protected Dictionary<string, CrPlanningConfigEntry> _referenceConfiguration = new Dictionary<string, CrPlanningConfigEntry>();
        [NonSerialized]
        protected Dictionary<string, CrPlanningConfigEntry> _valueConfiguration = new Dictionary<string, CrPlanningConfigEntry>();

        public abstract CrPlanningObject PlanningObject { get; set; }

        [NonSerialized]
        private string _planVariablesRestartNavState;
        [NonSerialized]
        private CrServiceCreationResult _lastCreationResult;

        private bool _syncRequested;
        private bool _instantiationFailed;

        [NonSerialized]
        protected bool _preventModelChangedEvent;

        /// <summary>
        /// Initial value of the "ChangedData" status.
        /// </summary>
        [NonSerialized]
        protected bool _initialDeltaMode;

        /// <summary>
        /// PLAN: Variant Stuff to save Bics Bookmark XML
        /// </summary>
        [NonSerialized]
        private CrPlanningVariantLifeCycleManager _variantLifeCycleManager;
        [NonSerialized]
        private CrPlanningVariantCatalog _variantCatalog;
        [NonSerialized]
        private IVariant _variant;
        
        /// <summary>
        /// Name or description for display
        /// </summary>
        private string _displayDescription = "";

        private CrPropertyPlanConfigEntry _propertyPlanConfigEntry;


        #region Abstract Methods

        /// <summary>
        /// This method has to be called to assign/create a new planning object.
        /// </summary>
        public abstract void Assign();

        /// <summary>
        /// This method checks whether the planning object has been assigned or not.
        /// </summary>
        public abstract bool IsPlanningObjectReady();

        /// <summary>
        /// This method has to be called to unassign/remove a planning object.
        /// </summary>
        public abstract void UnAssign();

        /// <summary>
        /// Called when the planning object should be prepared for a restart.
        /// </summary>
        public abstract void PrepareForRestart();

        #endregion


        /// <summary>
        /// The planing object which is referenced by the plan model.
        /// </summary>
        public CoPlanningObjectInfo ObjectInfo
        {
            get
            {
                return _planObjectInfo;
            }
            set
            {
                _planObjectInfo = value ?? throw new ArgumentNullException("value", "Cannot assign null planning object info.");
            }
        }

        /// <summary>
        /// The sync state between given RuntimeIds and the real runtime state.
        /// </summary>
        public bool SyncRequested
        {
            get
            {
                return _syncRequested;
            }
            set
            {
                // Clearing the sync request also clears the failure flag, so an object that is not
                // synced is never reported as failed.
                _syncRequested = value;
                if (!value)
                {
                    _instantiationFailed = false;
                }
            }
        }

        /// <summary>
        /// Indicates if the creation of Connection/PO Service has been failed
        /// </summary>
        public bool InstantiationFailed
        {
            get
            {
                return _instantiationFailed;
            }
            set
            {
                _instantiationFailed = value;
            }
        }

        /// <summary>
        /// The result of the last creation attempt.
        /// </summary>
        public CrServiceCreationResult LastCreationResult
        {
            get
            {
                return _lastCreationResult;
            }
            set
            {
                _lastCreationResult = value;
            }
        }

        public CrPropertyPlanConfigEntry PropertyPlanConfigEntry
        {
            get { return _propertyPlanConfigEntry; }
            set { _propertyPlanConfigEntry = value; }
        }


        /// <summary>
        /// Returns "true" if data was changed by PLAN and been saved to BW-System. Returns always
        /// "false" in case of Client-Write Back.
        /// </summary>
        public CoPropertyBool ChangedData
        {
            get
            {
                return _changedData;
            }
        }

        /// <summary>
        /// This property indicates whether user changed the delta mode, i.e. cleared/set the check box "Process Changed Data"
        /// </summary>
        public bool DeltaModeChanged
        {
            get
            {
                // Compares the current delta flag with _initialDeltaMode, which derived classes
                // set when loading.
                return !_initialDeltaMode.Equals(_changedData.BoolValue);
            }
        }

        /// <summary>
        /// DeltaALVL
        /// </summary>
        public CoPlanningObjectInfo DeltaALVL
        {
            get
            {
                return _deltaALVL;
            }
            set
            {
                _deltaALVL = value;
            }
        }

        /// <summary>
        /// Name or description for display.
        /// If this property is empty then the technical name is used for display.
        /// </summary>
        public string DisplayDescription
        {
            get
            {
                return _displayDescription;
            }
            set
            {
                _displayDescription = value;
            }
        }

        /// Name of the Navigation State Attribute that is transfered on a restart together with a plan.
        /// This is used by some client APIs to transport the navigation state from the Microsoft Doclets to the real application.
        ///     
        public string PlanVariablesRestartNavState
        {
            get
            {
                return _planVariablesRestartNavState;
            }
            set
            {
                _planVariablesRestartNavState = value;
            }
        }


        /// <summary>
        /// Name of object
        /// Constructor is protected (Class is not static and there must not be instances of itself).
        /// </summary>
        /// <param name="iParent">Parent model.</param>
        /// <param name="iKey">Unique key of the model.</param>
        protected CrPlanningObjectUsage(ICrModel iParent, string iKey)
            : base(iParent, iKey)
        {
            // The key label is the localized "PlanObjectAlias" text.
            Key.Text = CoLanguageOptions.GetLocalizedText("lbl.PlanObjectAlias", "PlanObjectAlias");

            _propertyPlanConfigEntry = new CrPropertyPlanConfigEntry();
            _propertyPlanConfigEntry.Owner = this;
            // Changes to the config entry property and to the ChangedData flag are routed to the
            // same handler.
            _propertyPlanConfigEntry.PropertyChangedEvent += EhPropertyChangedEvent;

            _changedData = new CoPropertyBool();
            _changedData.Name = PropertyChangedData;
            _changedData.Owner = this;
            _changedData.BoolValue = false;
            _changedData.Text = CoLanguageOptions.GetLocalizedText("lbl.xl.plan.changeddata", "Process Changed Data");
            _changedData.PropertyChangedEvent += EhPropertyChangedEvent;
        }


        /// <summary>
        /// Get ALVL name
        /// </summary>
        public string GetName()
        {
            string result = ToString();
            if (ObjectInfo != null)
            {
                result = ObjectInfo.Id;
            }

            return result;
        }


        /// <summary>
        /// Get ALVL description
        /// </summary>
        public string GetText()
        {
            string result = ToString();
            if (ObjectInfo != null)
            {
                result = ObjectInfo.Name;
            }

            return result;
        }


        /// <summary>
        /// Get ALVL name with key
        /// </summary>
        public string GetTextWithKey()
        {
            return GetText() + " [" + Key.StringValue + "]";
        }


        #region Clonable         
        
        
        // Return a new instance of this type.
        public virtual object Clone()
        {
            throw new NotImplementedException();
        }


        #endregion


        /// <summary>
        /// This method checks whether the object has been correctly synced with BW or if it
        /// failed on the creation (this instance is "synced though not correctly").
        /// </summary>
        public bool IsFailed()
        {
            // Failed means a sync was requested and creation did not work; IsOffline also covers
            // the case where no sync was requested.
            return SyncRequested && InstantiationFailed;
        } // IsFailed()


        /// <summary>
        /// Checks if the planning object can not be used because
        /// a) it's not synced with BW or
        /// b) it failed on the creation.
        /// </summary>
        public bool IsOffline()
        {
            return IsFailed() || !SyncRequested;
        }


        /// <summary>
        /// Ensures that a logon has been successfully completed.
        /// </summary>
        /// <returns>Returns 'true' if a successful logon has been performed.</returns>
        public bool EnsureLogon()
        {
            bool result = false;

            // A missing SystemInfo ends the logon with false before any session state is touched.
            CoPlanningObjectInfo planObjectInfo = ObjectInfo;

            if (planObjectInfo?.SystemInfo == null)
            {
                CoLogger.Write(
                    "PLAN: Cannot login to empty Planning object SystemInfo.",
                    CoLogger.Severity.Error);

                return false;
            }

            // BIS: For BPS, POs come from a location (session domain) where the ModelApplication is not necessarily set.
            CrModelApplication application = ModelApplication ?? CrSession.Instance.ActiveApplication;
            if (application == null)
            {
                throw new InvalidOperationException("Could not get a valid model application");
            }

            // Uses the system info from the system info provider when one is found; otherwise the
            // current one is kept.
            ISystemInfo updatedSystemInfo = SystemInfoFromSystemInfoProviderRefresher.TryGetUpdatedDataProviderFromSystemInfoProvider(planObjectInfo.SystemInfo, application, out ISystemInfo updatedBoeSysInfo) ? updatedBoeSysInfo : planObjectInfo.SystemInfo;
            
            if (!ReferenceEquals(planObjectInfo.SystemInfo, updatedSystemInfo))
            {
                TraceLog.Debug("PLAN: Replace SysInfo of PlanningObject '" + GetText() + "' (Id: " + GetName() + ") from "
                    + planObjectInfo.SystemInfo.Alias + " (" + planObjectInfo.SystemInfo.GetType().Name + ") to "
                    + updatedSystemInfo.Alias + " (" + updatedSystemInfo.GetType().Name + ")");
            }

            // The runtime id is assigned before the system info is stored on the object, so later
            // connection lookups find the updated info.
            CrSession.Instance.ConnectionManager.SetSystemRuntimeId(updatedSystemInfo);
            planObjectInfo.SystemInfo = updatedSystemInfo;
            
            try
            {
                //Check whether the analysis source is a RfcSource
                IBwRfcSystemInfo sysInfo = OssHelper.TryGetOssSystemInfo(planObjectInfo.SystemInfo);

                if (!CrSession.Instance.PrecalculationMode && sysInfo == null && planObjectInfo.SystemInfo.IsBoeDataSource)
                {
                    //Direct plan on bex query indirectly reads bex query and applies it to the PlaningObject
                    //However, BoeObjectViewMetadata4Exchange is not serialized and it was set null. We need to reassign System info by reading plan object from BW now.
                    planObjectInfo.SystemInfo = CrSession.Instance.BoeHandler.RefreshSystemFromBoe(planObjectInfo.SystemInfo);
                }

                CoConnectionInfo connectionInfo = new CoConnectionInfo(planObjectInfo.SystemInfo);

                // Ensure logon by applying the appropriate security & connection strategy. This will try connect to BEx Query without any login prompt for BoeBased Planning objects. 
                if (!CrSession.Instance.ConnectionManager.Connect(connectionInfo, ModelApplication))
                {
                    // A failed connect clears SyncRequested, which also resets
                    // InstantiationFailed. A cancelled logon adds no error message.
                    SyncRequested = false;

                    if (!connectionInfo.LogonCanceled)
                    {
                        CoMessengerConfig config = new CoMessengerConfig(ICoeMsgType.Error, CoLanguageOptions.GetLocalizedText("msg.PlanLogonFailed", "Logon to system {0} for planning object {1} failed", planObjectInfo.SystemInfo.SystemDescription, GetText()));
                        config.Var1 = planObjectInfo.SystemInfo.SystemDescription;
                        config.Var2 = GetText();
                        CrSession.Instance.Messenger.Add(config);
                    }
                }
                else
                {
                    // The connect may replace the system info, so the connected one is stored
                    // back.
                    ObjectInfo.SystemInfo = connectionInfo.SystemInfo;
                    // This uses the same application as the system info lookup above.
                    application.UpdatePlanningSystems(ObjectInfo.SystemInfo);
                    result = true;
                }
            }
            catch (Exception ex)
            {
                CrSession.Instance.Messenger.Add(new CoMessengerConfig(ICoeMsgType.Error, CoLanguageOptions.GetLocalizedText("msg.CouldNotLogon", "Could not log on")), null);
                CrSession.Instance.Messenger.Add(new CoMessengerConfig(ICoeMsgType.Error, ex), null);

                // Any exception marks the instantiation as failed but leaves SyncRequested as is,
                // so IsFailed becomes true only if a sync was requested.
                InstantiationFailed = true;
            }

            return result;
        }
        
        /// <summary>
        /// Returns the reference configuration entry to a specific reference key.
        /// </summary>
        /// <param name="key">Reference key to search for. Has to match the technical name of a variable.</param>
        /// <returns>Reference configuration entry. Can be null if the key can not be found.</returns>
        public CrPlanningConfigEntry GetReferenceConfigEntry(String key)
        {
            CrPlanningConfigEntry result = null;

            if (_referenceConfiguration.TryGetValue(key, out result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Returns the value configuration entry to a specific reference key.
        /// </summary>
        /// <param name="key">Reference key to search for. Has to match the technical name of a variable.</param>
        /// <returns>Reference configuration entry. Can be null if the key can not be found.</returns>
        public CrPlanningConfigEntry GetValueConfigEntry(String key)
        {
            CrPlanningConfigEntry result = null;

            if (_valueConfiguration.TryGetValue(key, out result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Retrieves a list of all cell references -> variable associations.
        /// </summary>
        /// <returns>List of cell references -> variable associations.</returns>
        public Dictionary<string, string> GetCellReferences()
        {
            var cellReferences = new Dictionary<string, string>();

            foreach (var item in _referenceConfiguration)
            {
                var configEntry = item.Value;

                if (configEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Cell)
                {
                    cellReferences.Add(item.Key, configEntry.CellReference);
                }
            }
            return cellReferences;
        }

        /// <summary>
        /// Returns a list of variables with a fixed name.
        /// Those variables are not supposed to contain any values.
        /// </summary>
        public List<string> GetIgnoreVariables(bool refTypeIgnoreOnly = true)
        {
            var ignoreVariables = new List<string>();

            foreach (var item in _referenceConfiguration)
            {
                if (item.Value.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Ignore)
                {
                    ignoreVariables.Add(item.Key);
                }
                if (!refTypeIgnoreOnly && item.Value.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Cell)
                {
                    ignoreVariables.Add(item.Key);
                }
            }

            // Value entries are only considered when refTypeIgnoreOnly is false.
            if (refTypeIgnoreOnly)
            {
                return ignoreVariables;
            }

            foreach (var item in _valueConfiguration)
            {
                // Both conditions must hold for the entry to count as unfilled: InputValue empty
                // and ComponentListInputString null. An empty but non-null component list string
                // counts as filled.
                if (item.Value.Variable.isMandatory() && string.IsNullOrEmpty(item.Value.InputValue) && (item.Value.ComponentListInputString == null))
                {
                    ignoreVariables.Add(item.Key);
                }
            }

            return ignoreVariables;
        }


        /// <summary>
        /// Called before a plan model gets saved. This method has to be overwritten in case some derived model class
        /// wants to perform some action which would otherwise be performed too often.
        /// </summary>
        public virtual void PrepareForSave() { }

        /// <summary>
        /// Returns a planning variable with a specific technical name.
        /// </summary>
        /// <param name="name">Technical name of the variable.</param>
        /// <returns>Planning variable with a specific name, or null if there's no such variable.</returns>
        public IVariable GetVariable(String name)
        {
            IVariable result = null;
            // get(0) takes the first match for the technical name. A null VariableProcessor or no
            // match gives a null result.
            var matches = PlanningObject.VariableProcessor?.getVariablesByTechnicalName(name);
            IProcessorVariable variable = (matches != null && matches.size() > 0) ? matches.get(0) as IProcessorVariable : null;

            if (variable != null)
            {
                result = variable.getVariable();
            }

            return result;
        }


        /// <summary>
        /// Updates the planning model with the references to the variables of the selected planning object.
        ///
        /// CAUTION:
        /// After this method is called, the planning object is fully updated and ready to go but not some fields
        /// have default values and do not match the data seen in the UI. After restart, all fields are set correctly.
        /// 
        /// On cleanup (Cancel or finish)
        /// Note that the configuration is updated on save, this way these cases are handled correctly:
        /// - Restart a plan -> Cancel: Plan configuration is unchanged AND 'dirty'
        /// - Save a plan -> Cancel: Plan configuration is identical with planning object
        /// </summary>
        public virtual void UpdatePlanObjectReferences()
        {
            RefreshReferences();

            OnModelChangedEvent(new EventArgs(EventType.PlanningObjectAssigned, this));
        }


        /// <summary>
        /// This method executes the following steps:
        /// 1) Sync the existing references with the new variable sets (old references could be invalid because of the new variables).
        /// 2) Clear the reference configuration if all variables are refreshed (rebuild)
        /// Derived classes need to extend this method in order to refresh their references, too.
        /// </summary>
        protected virtual bool RefreshReferences()
        {
            // The non-short-circuit | refreshes both dictionaries even when the first one reports
            // invalid entries.
            return RefreshReferences(_referenceConfiguration) | RefreshReferences(_valueConfiguration);
        }

        private bool RefreshReferences(Dictionary<string, CrPlanningConfigEntry> configDictionary)
        {
            if (configDictionary == null)
            {
                // A null dictionary counts as valid.
                return true;
            }

            // Stale keys are collected and removed after the loop, because a Dictionary cannot be
            // changed while being enumerated.
            ArrayList deleteList = new ArrayList();
            bool validConfiguration = true;

            foreach (KeyValuePair<string, CrPlanningConfigEntry> entry in configDictionary)
            {
                String key = entry.Key;
                CrPlanningConfigEntry configEntry = entry.Value;

                if (configEntry.IsVariableEntry)
                {
                    IVariable crVariable = GetVariable(key);
                    if(crVariable != null)
                    {
                        configEntry.Variable = crVariable;
                        ICharacteristicMemberVariable characteristicMemberVariable = crVariable as ICharacteristicMemberVariable;
                        if (characteristicMemberVariable != null)
                        {
                            configEntry.Characteristic = characteristicMemberVariable?.getCharacteristic();
                        }
                    }
                    else
                    {
                        CoLogger.Write("Reference Configuration: Variable " + key + "not in Variable Processor", CoLogger.Severity.Warning);
                        deleteList.Add(key);
                        validConfiguration = false;
                    }
                }
            }

            if (!validConfiguration)
            {
                // DeleteReferences removes only from _referenceConfiguration; stale keys from
                // _valueConfiguration are reported by the false result but stay in place.
                DeleteReferences(deleteList);
            }
            return validConfiguration;
        }

        public virtual void PreservePlanConfig(CrPlanningConfigEntry planningConfigEntry)
        {
            if (planningConfigEntry == null)
            {
                return;
            }

            // The new entry copies only IsVariableEntry. Its value is then read back from the live
            // variable, not from the passed entry.
            CrPlanningConfigEntry configEntry = new CrPlanningConfigEntry(this) { IsVariableEntry = planningConfigEntry.IsVariableEntry };

            if (!planningConfigEntry.IsVariableEntry)
            {
                return;
            }

            configEntry.Variable = GetVariable(planningConfigEntry.VariableName);
            if (configEntry.Variable == null)
            {
                return;
            }

            UpdatePlanConfigVariableValue(configEntry);

            string variableName = configEntry.Variable.getTechnicalName();

            AddModelPlanConfig(configEntry, variableName);
        }

        /// <summary>
        /// Refreshes InputValue from the variable. For characteristic member variables it also
        /// rebuilds Components from that input string; Components becomes null when the
        /// characteristic is missing.
        /// </summary>
        public void UpdatePlanConfigVariableValue(CrPlanningConfigEntry configEntry)
        {
            if (configEntry.IsVariableEntry && (configEntry.Variable != null))
            {
                configEntry.InputValue = configEntry.Variable.getInputString();
                if (configEntry.Variable is ICharacteristicMemberVariable characteristicMemberVariable)
                {
                    configEntry.Characteristic = characteristicMemberVariable.getCharacteristic();
                    IComponentList cl = configEntry.Characteristic?.createSelectionComponentList();

                    if (cl != null)
                    {
                        cl.setInputString(configEntry.InputValue);
                    }
                    configEntry.Components = cl;
                }
            }
        }
        protected bool SetPlanVariableValue(CrPlanningConfigEntry planningConfigEntry, String value)
        {
            // Non-variable entries count as success and are not touched.
            if (!planningConfigEntry.IsVariableEntry)
            {
                return true;
            }

            IVariable planVariable = planningConfigEntry.Variable;
            // Variables without string input are reported as success, so they never fail a
            // configuration check.
            if (!planVariable.supportsStringInput())
            {
                return true;
            }

            if (new CrPlanningVariable(planVariable, ModelApplication).IsCharacteristicMemberVariable)
            {
                // characteristic with component list -> check & ignore messages
                if (value == null)
                {
                    // component list is stored as HTML, using inner input string
                    value = planningConfigEntry.ComponentListInputString;
                }
                CrMessenger messenger = CrSession.Instance.Messenger;
                // GetNewMessages runs the set and captures messages raised during it. On failure
                // the values are checked, the new messages are dropped, and the set is retried
                // once, so a transient check error does not reach the user.
                if(!messenger.GetNewMessages( () => { return SetVariableValue(planVariable, value); }, out List<CoMessage> messageQueue, out int startIndex))
                {
                    PlanningObject.VariableProcessor.checkValues(false);
                    // Messages are deleted from startIndex to the current queue end, removing
                    // everything added by the first attempt and by checkValues.
                    messenger.DeleteMessages(startIndex, messenger.GetMessageQueue(true).Count);
                    // retry, no result -> return false
                    if (!SetVariableValue(planVariable, value))
                    {
                        CoLogger.Write("Variable Check failed for Variable: " + planVariable.getTechnicalName(), CoLogger.Severity.Warning);
                        return false;
                    }
                }
            }
            else if(!SetVariableValue(planVariable, value))
            {
                CoLogger.Write("Variable Check failed for Variable: " + planVariable.getTechnicalName(), CoLogger.Severity.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Applies every Value entry that matches an input variable of the planning object. The
        /// result is false if any entry fails; all entries are still tried because &amp;= does not
        /// short-circuit.
        /// </summary>
        public virtual bool CheckValueConfiguration()
        {
            bool result = true;
            if (PlanningObject?.CheckValid() == true)
            {
                if (_valueConfiguration?.Count > 0)
                {
                    foreach (IVariable planVariable in PlanningObject.InputVariables)
                    {
                        String variableName = planVariable.getTechnicalName();
                        _valueConfiguration.TryGetValue(variableName, out CrPlanningConfigEntry planningConfigEntry);
                        if (planningConfigEntry != null && planningConfigEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Value)
                        {
                            result &= SetPlanVariableValue(planningConfigEntry, planningConfigEntry.InputValue);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Walks through the planobject and sets each variable to either fixed, cell reference or ignore depending
        /// on the planconfig.
        /// </summary>
        /// <returns>true if all mandatory input variables have been set
        /// false if users input was not acceptable.</returns>
        public virtual bool ResolveAndCheckCellReferences(bool mandatoryOnly = false)
        {
            bool result = true;
            if (PlanningObject?.CheckValid() == true)
            {
                if (_referenceConfiguration?.Count > 0)
                {
                    // PLAN: go over variable processor to get all planning variables, btw. set **all** variables
                    foreach (IVariable planVariable in PlanningObject.InputVariables)
                    {
                        if (!mandatoryOnly || planVariable.isMandatory())
                        {
                            // look up in Parsed-Formula-Configuration which reference-type is set
                            _referenceConfiguration.TryGetValue(planVariable.getTechnicalName(), out CrPlanningConfigEntry planningConfigEntry);
                            // Set the value of the planning variable depending on the set reference type.
                            // default: "IGNORE"
                            if (planningConfigEntry?.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Cell) // value from cell-reference
                                                                                                                   // Resolve Cell Address
                            {
                                // The cell address is resolved by the model application at call
                                // time, so the value reflects the current sheet content.
                                string resolveCell = ModelApplication.ResolveAddress(planningConfigEntry.CellReference);
                                CoLogger.Write("Cell reference '" + planningConfigEntry.CellReference + "' with value '" + resolveCell + "'", CoLogger.Severity.Verbose);
                                result = result && SetPlanVariableValue(planningConfigEntry, resolveCell);
                            }
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Copies the reference type and cell address from an existing reference entry, then
        /// publishes the entry to the property while suppressing the model changed event.
        /// </summary>
        protected void AddModelPlanConfig(CrPlanningConfigEntry modelPlanConfig, String referenceKey)
        {            
            CrPlanningConfigEntry refConfigEntry = GetReferenceConfigEntry(referenceKey);
            if (refConfigEntry != null)
            {
                modelPlanConfig.ReferenceType = refConfigEntry.ReferenceType;
                modelPlanConfig.CellReference = refConfigEntry.CellReference;
            }

            if (_propertyPlanConfigEntry != null)
            {
                // The flag blocks OnModelChangedEvent while the property is assigned, so setting
                // the entry does not raise a model change.
                _preventModelChangedEvent = true;
                _propertyPlanConfigEntry.PlanConfigEntry = modelPlanConfig;
                _preventModelChangedEvent = false;
            }

        }

        protected void DeleteReferences(ArrayList referenceList)
        {
            foreach (string variableName in referenceList)
            {
                _referenceConfiguration.Remove(variableName);
            }
        }

        protected bool SetVariableValue(IVariable planVariable, String inputString)
        {
            // A null input is set as an empty string; the log line still shows the original null.
            bool result = planVariable.setInputString(inputString ?? "");
            CoLogger.Write("Setting variable '" + planVariable.getTechnicalName() + "' with value '" + inputString + "' " + (result ? "succeeded" : "failed"), CoLogger.Severity.Verbose);
            if (result)
            {
                // checkValue runs only when setInputString succeeded, so the result is true only
                // when both the set and the check pass.
                result = planVariable.checkValue();
            }
            else
            {
                CoLogger.Write("invalid value for Variable: " + planVariable.getTechnicalName(), CoLogger.Severity.Warning);
            }
            return result;
        }

        protected void AddVariableEntry(CrPlanningConfigEntry filterEntry)
        {
            if (filterEntry.Variable == null && !String.IsNullOrEmpty(filterEntry.VariableName))
            {
                filterEntry.Variable = GetVariable(filterEntry.VariableName);
            }
            if (filterEntry.Variable != null)
            {
                IVariable planVariable = filterEntry.Variable;
                // BUG 711076 2022 CW16 We must set the (currently non-editable) sanitized user query input into the Parsed Formula Dialog harmlessly
                // otherwise the ComponentList will become cleared
                if (planVariable is ICharacteristicMemberVariable)
                {
                    if ((filterEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Value) ||
                        (filterEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Filter))
                    {
                        // resultOk false marks that a component list is present; that forces the
                        // set below even when its input string is empty.
                        bool resultOk = true;
                        String inputString = null;
                        if(filterEntry.Components != null)
                        {
                            resultOk = false;
                            inputString = filterEntry.Components.getInputString();
                        } 
                        else
                        {
                            inputString = filterEntry.InputValue;
                        }

                        bool checkOk = true;
                        // check only in case, component list is not empty. But prevents use of default bics values, instead 
                        if (!resultOk || !String.IsNullOrEmpty(inputString))
                        {
                            // delete messages here, because set variable calls check method internally.
                            CrMessenger messenger = CrSession.Instance.Messenger;

                            // Same pattern as SetPlanVariableValue: capture messages, and on
                            // failure drop them, run checkValues and retry once.
                            checkOk = messenger.GetNewMessages( () => { return SetVariableValue(planVariable, inputString); }, out List<CoMessage> messageQueue, out int startIndex);
                            if (!checkOk)
                            {
                                // if variable is reset when assigning a bookmark state, memaid may be erroneous.
                                messenger.DeleteMessages(startIndex, messenger.GetMessageQueue(true).Count);
                                PlanningObject.VariableProcessor.checkValues(false);
                                // retry here once...
                                checkOk = SetVariableValue(planVariable, inputString);
                                if (!checkOk)
                                {
                                    CoLogger.Write("Variable Check failed for Variable: " + planVariable.getTechnicalName(), CoLogger.Severity.Warning);
                                }
                            }
                        }

                        // With no component list and a failed non-empty value, the variable's
                        // current input string is set back onto it to restore a consistent state.
                        if (!checkOk && resultOk && !String.IsNullOrEmpty(inputString))
                        {
                            string inputVar = filterEntry.Variable.getInputString();
                            SetVariableValue(planVariable, inputVar);
                        }
                    }
                }
                else if ((filterEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Value) ||
                        (filterEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Filter))
                {
                    // Show invalid value messages in messenger, but do not interrupt process.
                    if (!SetVariableValue(planVariable, filterEntry.InputValue))
                    {
                        CoLogger.Write("Variable Check failed for Variable: " + planVariable.getTechnicalName(), CoLogger.Severity.Warning);
                    }
                }

                // Entries are keyed by the variable's technical name, not by
                // filterEntry.VariableName.
                String variableName = planVariable.getTechnicalName();
                AddReferenceConfiguration(variableName, filterEntry);
                AddValueConfiguration(variableName, filterEntry);
            }
        }

        /// <summary>
        /// Any existing entry for the key is removed first, so a type change away from Value drops
        /// it from the value configuration.
        /// </summary>
        public virtual void AddValueConfiguration(string key, CrPlanningConfigEntry configEntry)
        {
            if (_valueConfiguration.ContainsKey(key))
            {
                _valueConfiguration.Remove(key);
            }

            if (configEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Value)
            {
                _valueConfiguration.Add(key, configEntry);
            }
        }

        /// <summary>
        /// Only Cell, Filter and Ignore entries are kept here; Value entries live only in
        /// _valueConfiguration. Adding again replaces the earlier entry.
        /// </summary>
        protected virtual void AddReferenceConfiguration(string key, CrPlanningConfigEntry configEntry)
        {
            if (_referenceConfiguration.ContainsKey(key))
            {
                _referenceConfiguration.Remove(key);
            }

            if ((configEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Cell) ||
                (configEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Filter) ||
                (configEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Ignore))
            {
                _referenceConfiguration.Add(key, configEntry);
            }
        }

        public override string GetDisplayText()
        {
            // Unlike GetText, this does not fall back when ObjectInfo is null.
            return ObjectInfo.Name;
        }



        #region Serialization


        public virtual void Serialize(XmlWriter xmlWriter, bool forceCompressBicsStateXml)
        {
            xmlWriter.WriteElementString(XmlPlanObjectKey, Key.StringValue);

            // Save plan object info
            ObjectInfo?.Serialize(xmlWriter);

            //False is default, do not save this status if default state is set
            if (!ChangedData.BoolValue)
            {
                return;
            }

            // Save changed data state
            xmlWriter.WriteStartElement(XmlChangedData);
            {
                xmlWriter.WriteElementString(XmlDeltaMode, ChangedData.BoolValue.ToString());

                //Do not save alvl if it is default state. Default state is always true
                if (DeltaALVL != null)
                {
                    xmlWriter.WriteElementString(XmlAlvlName, DeltaALVL.Id);
                }
            }
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// De-serializes a single planning object usage.
        /// </summary>
        /// <param name="xmlNode">The configuration XML containing the planning object information.</param>
        /// <returns></returns>
        public virtual bool Deserialize(XmlNode xmlNode)
        {
            XmlNode planningObjectNode = xmlNode.XMLSelectSingleNode("PlanningObjectInfo");

            //Key will be deserialized by inherited Classes.
            //Common to all planning object usages is the ALVL connection information              
            var planObjectInfo = new CoPlanningObjectInfo(CoePlanningObjectType.ALVL);
            // Only ALVL info that deserializes and points to a BackEnd system is accepted;
            // otherwise ObjectInfo keeps its previous value and false is returned.
            bool validPlanObject = planObjectInfo.Deserialize(planningObjectNode) && (planObjectInfo.SystemInfo?.SystemType == SystemType.BW_SYSTEM);
            if (validPlanObject)
            {
                ObjectInfo = planObjectInfo;
                // The system info gets the current connectivity context and a runtime id, so the
                // loaded object connects within this application.
                ObjectInfo.SystemInfo.ContextId = ModelApplication.ConnectivityContext.ContextId;
                CrSession.Instance.ConnectionManager.SetSystemRuntimeId(ObjectInfo.SystemInfo);
            }
            else
            {
                CoLogger.Write(String.Format("PLAN: Failed to deserialize planning object. XML: {0}", planningObjectNode), CoLogger.Severity.Information);
            }

            //DeltaMode
            XmlNode changedDataNode = xmlNode.XMLSelectSingleNode(XmlChangedData);
            if (changedDataNode != null)
            {
                XmlNode deltaModeNode = changedDataNode.XMLSelectSingleNode(XmlDeltaMode);
                if (deltaModeNode != null)
                {
                    string value = deltaModeNode.InnerText;
                    // The delta flag is true only for the text "true", ignoring case; any other
                    // text gives false.
                    _changedData.BoolValue = value.ToUpper() == "TRUE";
                }

                deltaModeNode = changedDataNode.XMLSelectSingleNode(XmlAlvlName);
                if (deltaModeNode != null)
                {
                    CoPlanningObjectInfo info = new CoPlanningObjectInfo(CoePlanningObjectType.ALVL)
                    {
                        Id = deltaModeNode.InnerText,
                        SystemInfo = ObjectInfo.SystemInfo,
                    };

                    _deltaALVL = info;
                }
            }

            return validPlanObject;
        }

        /// <summary>
        /// Translates a string containing a reference type into the matching enum.
        /// </summary>
        /// <param name="refType">String with reference type.</param>
        /// <param name="success">Indicates whether the deserialization was or wasn't successful.</param>
        /// <returns>Reference type enum, REFERENCE_TYPE_VALUE if the deserialization wasn't successfull.</returns>
        protected CrPlanningConfigEntry.CreReferenceType DeserializeReferenceType(string refType, out bool success)
        {
            // success is always set to true, even when the fallback is taken.
            success = true;

            try
            {
                // The parse ignores case. Any failure, including a null or unknown string, falls
                // back to Value.
                return (CrPlanningConfigEntry.CreReferenceType)Enum.Parse(typeof(CrPlanningConfigEntry.CreReferenceType), refType, true);
            }
            catch (Exception) { }
            // unknown type --> empty input (old ignore), needed for compatibility
            return CrPlanningConfigEntry.CreReferenceType.Value;
        }

        /// <summary>
        /// Delivers the full state XML.
        /// </summary>
        protected string GetStateXml()
        {
            // Without ignored or cell-bound variables the processor's own state XML is returned;
            // otherwise a variant is saved from a selected row set so those variables are carried
            // in the XML.
            IVariableProcessor variableProcessor = PlanningObject.VariableProcessor;
            List<string> ignoreVars = GetIgnoreVariables(false);

            if (ignoreVars.Count == 0)
            {
                return variableProcessor.getStateXml(32L);
            }
            else
            {
                // lets create the view as used by the Variable Order Dialog FORM
                if (_variantLifeCycleManager == null)
                {
                    _variantLifeCycleManager = new CrPlanningVariantLifeCycleManager();
                }
                if (_variantCatalog == null)
                {
                    _variantCatalog = new CrPlanningVariantCatalog();
                }
                if (_variant == null)
                {
                    // Adopted as in dramevel.ip.bi.adminservices.impl.impl.MenuModelArchive.getSaveStateXML
                    // Reuse of MenuModelArchive.getSaveStateXML would have been possible but is tree bound and cannot reuse underlying BICS serialization logic
                    ISessionAnchor sessionAnchor = ModelApplication.BicsApplication.getSessionAnchor();
                    // The variant description is tied to the current processor, catalog and life
                    // cycle manager; a later change of PlanningObject.VariableProcessor is not
                    // picked up by the cached _variant.
                    IVariantObjectDescription variantObjectDescription = (IVariantObjectDescription)IVariant.__Fields.VARIANT_OBJECT_TYPE.createServiceDescription(sessionAnchor);
                    variantObjectDescription.setVariableProcessor(variableProcessor);
                    variantObjectDescription.setVariantCatalog(_variantCatalog);
                    variantObjectDescription.setVariantLifeCycleManager(_variantLifeCycleManager);

                    _variant = (IVariant)ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, variantObjectDescription, true);
                }

                // Build the rows
                ModifiableList collection = new ModifiableList();
                // BIS: Currently, variant implementation only allows values of mandatory variables
                java.util.List allVariables = variableProcessor.getVariables();
                for (int varIndex = 0; varIndex < allVariables.size(); varIndex++)
                {
                    IProcessorVariable v = (IProcessorVariable)allVariables.get(varIndex);
                    // Rows are every variable that is not input enabled, followed by each ignored,
                    // cell-bound or unfilled mandatory variable from GetIgnoreVariables(false).
                    if (!((IVariable)v).isInputEnabled()) // Also save the (not editable) variables: instead of those with isMandatory() 
                    {
                        // Sanitized by VariableProcessor.sanitizeChangedParsedFormulaVariables
                        collection.add(v);
                    }
                }
                // getVariablesByTechnicalName(...).get(0) assumes every listed name still exists
                // in the processor; RefreshReferences drops stale reference keys.
                foreach(var parsedFormulaVar in ignoreVars)
                {
                    collection.add(variableProcessor.getVariablesByTechnicalName(parsedFormulaVar).get(0));
                }

                // Save the rows
                if (_variant.save(collection))
                {
                    return _variant.getVariantXml();
                }
                else
                {
                    // An empty string means the variant save failed; callers get no other error
                    // signal.
                    return string.Empty;
                }
            }
        }

        #endregion

        /// <summary>
        /// While _preventModelChangedEvent is set, model change events are not passed to the base
        /// class.
        /// </summary>
        public override void OnModelChangedEvent(CoEventArgs eventArgs)
        {
            if (!_preventModelChangedEvent)
            {
                base.OnModelChangedEvent(eventArgs);
            }
        }

        public class EventArgs : CoEventArgs
        {
            public CrPlanningObjectUsage.EventType Type { get; set; }
            public CrPlanningObjectUsage PlanningObjectUsage { get; set; }

            public EventArgs(CrPlanningObjectUsage.EventType type, CrPlanningObjectUsage poUsage)
            {
                Type = type;
                PlanningObjectUsage = poUsage;
            }
        }
        
        /// <summary>
        /// A catalog with no stored variants; it exists only to satisfy the variant description
        /// used by GetStateXml.
        /// </summary>
        private class CrPlanningVariantCatalog : IVariantCatalog
        {
            public IUnmodifiableList getUserVariants()
            {
                return null;
            }

            public IUnmodifiableList getPublicVariants()
            {
                return null;
            }

            public IVariant createUserVariant(string s)
            {
                return null;
            }

            public IVariant createPublicVariant(string s1, string s2)
            {
                return null;
            }

            public VariantContextType getContextType()
            {
                return null;
            }

            public string getContextName()
            {
                return null;
            }

            public void setContextType(VariantContextType vct)
            {
            }

            public void setContextName(string s)
            {
            }

        }

        /// <summary>
        /// Keeps the last saved variant XML in memory instead of persisting it. getVariantContent
        /// returns that XML, and delete empties it.
        /// </summary>
        private class CrPlanningVariantLifeCycleManager : IVariantLifeCycleManager
        {
            private string _variantXml;
            public bool saveVariant(IVariant iv, string s)
            {
                _variantXml = s;
                return true;
            }

            public string getVariantContent(IVariant iv)
            {
                return _variantXml;
            }

            public bool deleteVariant(IVariant iv)
            {
                _variantXml = string.Empty;
                return true;
            }
        }
    }
}

namespace dramevel.ip.bi.pioneer.core.models
{
    using dramevel.ip.bi.@base.application.variables;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor;
    using dramevel.ip.bi.pioneer.common.Logging;
    using dramevel.ip.bi.pioneer.common.models;
    using dramevel.ip.bi.pioneer.core.main;
    using DrameVel.Cof.Interfaces.Logging;
    using System;

    /// <summary>
    /// Only names and keys are serialized. Live backend references are marked non-serialized and
    /// rebuilt by OnDeserialized.
    /// </summary>
    [Serializable]
    public class CrPlanningConfigEntry
    {
        [NonSerialized]
        private CrPlanningObjectUsage _planningObjectUsage;
        /// <summary>
        /// The usage key is persisted so that the usage can be looked up again after
        /// deserialization.
        /// </summary>
        private string _planningObjectUsageKey = "";

        private string _variableName = "";
        // Is this entry using a variable for its value?
        private bool _isVariableEntry;
        [NonSerialized]
        private IVariable _variable;

        /// <summary>
        /// The characteristic name is persisted; the live characteristic is found again from this
        /// name, or through the variable, on restore.
        /// </summary>
        private string _characteristicName = "";
        [NonSerialized]
        private ICharacteristic _characteristic;
        // Is this entry using a component list (i.e. filter) for its value?
        [NonSerialized]
        private IComponentList _components;
        /// <summary>
        /// This string is persisted in place of the component list and replayed into a new list on
        /// restore. Null means that no filter input was ever given.
        /// </summary>
        private string _componentsInputString;

        // Input value for a variable.
        // So that there is no backend communication needed to display the variable value when the sheet is shown,
        // we store it here. We need to do this for variables with empty values, too, hence saving the value is needed in any case.
        private string _inputValue;

        // Cell reference for "Value receiver" functions, e.g. "B9".
        private string _cellReference;

        // What does this entry reference?
        private CreReferenceType _referenceType;

        [Serializable]
        public enum CreReferenceType
        {
            // Variable or filter with user-provided value as defined in the UIConfig.
            // (The value is either directly stored in this configuration entry in case of a user-provided value,
            // or the value is taker from the other worksheet cell when it is specified in the DataReceivers collection).
            Value,
            /// <summary>
            /// Cell: the value comes from a worksheet cell named by CellReference.
            /// </summary>
            Cell,
            /// <summary>
            /// Filter: the value is applied as a component-list filter on the characteristic.
            /// </summary>
            Filter,
            /// <summary>
            /// Ignore: the entry is kept but not applied.
            /// </summary>
            Ignore,
            DISPLAY,
            SELECTOR_CHANGED
        }

        #region Properties

        public bool IsVariableEntry
        {
            get { return _isVariableEntry; }
            set { _isVariableEntry = value; }
        }

        public string InputValue
        {
            get { return _inputValue; }
            set { _inputValue = value; }
        }

        public string CellReference
        {
            get { return _cellReference; }
            set { _cellReference = value; }
        }

        public CrPlanningConfigEntry.CreReferenceType ReferenceType
        {
            get { return _referenceType; }
            set { _referenceType = value; }
        }

        public IVariable Variable
        {
            get { return _variable; }
            set
            {
                // Assigning null clears the reference but leaves the stored name and the variable
                // flag as they were. Only a non-null value marks this entry as a variable entry.
                _variable = value;
                if (_variable == null)
                {
                    return;
                }
                _variableName = _variable.getTechnicalName();
                IsVariableEntry = true;
            }
        }

        public string VariableName
        {
            get { return _variableName; }
        }

        public ICharacteristic Characteristic
        {
            get { return _characteristic; }
            set
            {
                // As with the variable, null keeps the previously stored characteristic name.
                _characteristic = value;
                if (_characteristic != null)
                {
                    _characteristicName = _characteristic.getName();
                }
            }
        }

        public string CharacteristicName
        {
            get { return _characteristicName; }
        }

        // The filter Value of the Cell(e.g."[Product].[All of Product]")
        // can only be used if also the characteristic technical name is given, e.g. "Product"
        public IComponentList Components
        {
            get { return _components; }
            set
            {
                // The input string is updated only for lists that support string input. Otherwise
                // the earlier string stays.
                _components = value;
                if (_components == null)
                {
                    return;
                }
                if (_components.supportsStringInput())
                {
                    _componentsInputString = _components.getInputString();
                }
            }
        }

        public string ComponentListInputString
        {
            get { return _componentsInputString; }
        }

        public CrPlanningObjectUsage PlanningObjectUsage
        {
            get { return _planningObjectUsage; }
            set { _planningObjectUsage = value; }
        }

        public string PlanningObjectUsageKey
        {
            get { return _planningObjectUsageKey; }
        }
        #endregion

        #region constructor

        /// <summary>
        /// Constructor required for deserialization
        /// </summary>
        /// <param name="planningObjectUsage"></param>
        public CrPlanningConfigEntry(CrPlanningObjectUsage planningObjectUsage) : this(planningObjectUsage, CreReferenceType.Value)
        {
        }

        /// <summary>
        /// New entries always start as non-variable entries; the variable constructor overload
        /// switches this through the Variable setter.
        /// </summary>
        public CrPlanningConfigEntry(CrPlanningObjectUsage planningObjectUsage, CreReferenceType iRefType)
        {
            _planningObjectUsage = planningObjectUsage;
            if (_planningObjectUsage != null)
            {
                _planningObjectUsageKey = _planningObjectUsage.Key.StringValue;
            }
            _referenceType = iRefType;
            _isVariableEntry = false;
        }

        /// <summary>
        /// A characteristic member variable also supplies the characteristic, which is later used
        /// to build filters.
        /// </summary>
        public CrPlanningConfigEntry(CrPlanningObjectUsage planningObjectUsage, CreReferenceType iRefType, IVariable variable) : this(planningObjectUsage, iRefType)
        {
            Variable = variable;
            ICharacteristicMemberVariable characteristicMemberVariable = Variable as ICharacteristicMemberVariable;
            if (characteristicMemberVariable != null)
            {
                Characteristic = characteristicMemberVariable.getCharacteristic();
            }
        }

        public CrPlanningConfigEntry(CrPlanningObjectUsage planningObjectUsage, CreReferenceType iRefType, ICharacteristic characteristic) : this(planningObjectUsage, iRefType)
        {
            Characteristic = characteristic;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Restores the non-serialized references after deserialization.
        /// </summary>
        public void OnDeserialized()
        {
            //Get Planning I/O by Guid
            if (!String.IsNullOrEmpty(_planningObjectUsageKey))
            {
                // The lookup goes through the active application of the session, so that
                // application must be loaded before restoring.
                this.PlanningObjectUsage = CrSession.Instance.ActiveApplication.PlanningObjectManager.GetPlanObject(_planningObjectUsageKey);
            }
            // Without a usage nothing else can be resolved, so variable, characteristic and filter
            // stay null.
            if (_planningObjectUsage == null)
            {
                return;
            }

            if (_isVariableEntry)
            {
                if (!String.IsNullOrEmpty(_variableName))
                {
                    Variable = _planningObjectUsage.GetVariable(_variableName);
                    ICharacteristicMemberVariable characteristicMemberVariable = Variable as ICharacteristicMemberVariable;
                    if (characteristicMemberVariable != null)
                    {
                        // must be set immediately for sorting
                        _characteristic = characteristicMemberVariable.getCharacteristic();
                    }
                }
            }
            else if (!String.IsNullOrEmpty(_characteristicName))
            {
                // use this instead of GetCharacteristic, because model could not be fully instantiated at this moment
                if (_planningObjectUsage is CrPlanningFunctionUsage)
                {
                    // For other usage types the characteristic is not resolved from its name, and
                    // the filter restore below is skipped.
                    _characteristic = ((CrPlanningFunctionUsage)_planningObjectUsage).GetCharacteristic(_characteristicName);
                }
            }
            if (_characteristic == null)
            {
                return;
            }

            // forget it if component list input was never given by the user
            if (_componentsInputString == null)
            {
                return;
            }

            // A new list is built and the saved input is replayed into it. The result of
            // setInputString is not checked here.
            IComponentList components = _characteristic.createSelectionComponentList();
            if (components == null)
            {
                return;
            }

            if (components.supportsStringInput())
            {
                components.setInputString(_componentsInputString);
            }
            Components = components;
        }

        /// <summary>
        /// From the outside, we always use the setter with a string parameter.
        /// Within this method we decide how to process the parameter (set a variable input or create filters from it)
        /// </summary>
        /// <param name="value"></param>
        public void SetValue(string value)
        {
            // Variables of the OBJECT type take the raw value and never build filters.
            if (this.IsVariableEntry && this.Variable != null)
            {
                // Most likely InputReadiness in TR10 customer scenario.
                if (this.Variable.getVariableType() == VariableType.OBJECT)
                {
                    this.InputValue = value;
                    return;
                }
            }
            // if the entry is a variable, and the variable does not support value help
            // set the input value. Create filters otherwise
            if (this.IsVariableEntry && this.Variable != null && !this.Variable.supportsValueHelp())
            {
                // A variable without value help cannot hold members, so the raw text is stored as
                // its input.
                this.InputValue = value;
                return;
            }
            // A failed parse sets Components to null; the earlier input string is kept in that
            // case.
            Components = CreateComponentListFromString(value);
        }

        /// <summary>
        /// Called during config or filling of the sheet
        /// </summary>
        /// <param name="value"></param>
        private IComponentList CreateComponentListFromString(string value)
        {
            // Returns null when there is no characteristic or when parsing the input fails.
            bool result = false;
            IComponentList components = null;
            if (this.Characteristic != null)
            {
                components = this.Characteristic.createSelectionComponentList();
                if (!components.supportsStringInput())
                {
                    CoLogger.Write(this.Characteristic.getName() + " does not support direct input!", CoLogger.Severity.Error);
                }
                // Parsing is still attempted after the error log, so an unsupported list gives a
                // null return only through the result of setInputString.
                result = components.setInputString(value);
            }
            if (!result)
            {
                return null;
            }

            return components;
        }

        #endregion
    }
}

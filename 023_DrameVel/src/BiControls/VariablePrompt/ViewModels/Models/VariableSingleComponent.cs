/*
 * View-model for one entered value of a variable prompt. It keeps the typed text (Value and
 * DisplayValue) and a parsed component list in step with each other. It also acts as both context
 * and receiver for a member selector: the selector reads ComponentList, Characteristic and
 * SelectionCapabilities, then hands its result back through validateComponentsBeforeApply and
 * applySelectionComponents. CheckInputValue and Update settle the text and the list, then pass
 * this object to Variable.VariableInput_SetVariableValue.
 */
using BiControls.VariablePrompt.ViewModels;
using BiControls.Views.Controls;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector.context;
using System.ComponentModel;
using IComponent = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.pioneer.core.utils;

namespace BiControls.VariablePrompt.ViewModels.Models
{
    public class VariableSingleComponent : INotifyPropertyChanged, ICrSelectorMemberContextProvider, ICrSelectorMemberReceiver
    {
        private string _value;
        private string _displayValue;
        private bool _lastComponent;
        /// <summary>
        /// Holds the parsed form of the value; it can be null only on the parameterless constructor
        /// path or after SetComponentList(null).
        /// </summary>
        private IComponentList _componentList;

        /// <summary>
        /// When true, the selector is offered a fresh empty list instead of the current one.
        /// </summary>
        private bool _clearComponentListForSelector = false;

        private SplitButtonSource _splitComboBoxSelectedItem;

        public VariableCharacteristicMember Variable { get; private set; }

        public bool KeepComponents { get; protected set; }

        public string VariableTechnicalName => Variable?.CrVariable?.Variable?.getTechnicalName();

        /// <summary>
        /// Falls back to "DS_0" when there is no data provider key, so a null Variable yields
        /// "DS_0_".
        /// </summary>
        public string VariableAutomationId => (Variable?.DataProviderKey ?? "DS_0") + "_" + VariableTechnicalName;

        private bool _entryCountOk = true;

        /// <summary>
        /// Leaves Variable null, so members that dereference Variable without a null check throw on
        /// such an instance.
        /// </summary>
        public VariableSingleComponent()
        {
            Value = "Component value";
        }

        public VariableSingleComponent(VariableCharacteristicMember variable, ISingleMember component)
        {
            Variable = variable;
            MultiComponent = variable.CrVariable.IsMultiComponent;
            // The list starts empty; if component is null, Value stays null until CheckInputValue
            // or Update fills it.
            _componentList = Variable.CreateComponentList();
            if (component != null)
            {
                // KeepComponents is true for lists that come from a given member or from the
                // selector, and false for lists set through SetComponentList.
                KeepComponents = true;
                _componentList.addMember(component.get());
                Value = _componentList.getInputString();
                DisplayValue = Value;
            }
        }

        public virtual IComponent LocalComponent
        {
            get
            {
                if (_componentList != null)
                    return _componentList;
                // With no list held, parses the current text on each access, returning a new list
                // each time.
                return Variable.CreateComponentListFromString(_value);
            }
        }

        private string _contextTag;

        public virtual string DisplayValue
        {
            get { return _displayValue; }
            set
            {
                if (value != _displayValue)
                {
                    _displayValue = value;
                    // Value's setter calls back here, but the inequality checks stop the loop
                    // after one round, so both fields match and each raises its own change event.
                    Value = value;
                    OnPropertyChanged();
                }
            }
        }

        private bool _visible = true;

        public string Value
        {
            get { return _value; }
            set
            {
                if (value != _value)
                {
                    _value = value;
                    DisplayValue = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool EntryCountOk
        {
            get { return _entryCountOk; }
            set
            {
                if (value != _entryCountOk)
                {
                    _entryCountOk = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (value != _visible)
                {
                    _visible = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool ClearComponentListForSelector
        {
            get { return _clearComponentListForSelector; }
            set { _clearComponentListForSelector = value; }
        }

        public SplitButtonSource SplitComboBoxSelectedItem
        {
            get { return _splitComboBoxSelectedItem; }
            set
            {
                _splitComboBoxSelectedItem = value;
                OnPropertyChanged();
            }
        }

        public void ResetSplitComboBoxSelection()
        {
            SplitComboBoxSelectedItem = null;
        }

        public bool LastComponent
        {
            get { return _lastComponent; }
            set
            {
                if (value != _lastComponent)
                {
                    _lastComponent = value;
                    OnPropertyChanged();
                }
            }
        }

        public string ContextTag
        {
            get
            {
                // Cached once generated; since GenerateContextTag always returns at least "name_",
                // later changes to the list do not change the tag.
                if (string.IsNullOrEmpty(_contextTag))
                {
                    _contextTag = GenerateContextTag();
                }

                return _contextTag;
            }
        }

        public bool MultiComponent { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }


        protected virtual bool UseForceStrictValidation()
        {
            // Subclasses can override this to relax how typed text is parsed in CheckInputValue.
            return true;
        }

        public virtual void CheckInputValue()
        {
            // Only characteristic-member variables keep a component list; other variables push the
            // text unchanged.
            if (Variable.CrVariable.IsCharacteristicMemberVariable)
            {
                var newComponents = GetComponentList();
                var inputValue = GetValue();
                if (newComponents != null)
                {
                    // The text is reparsed only when it no longer matches the list, so a list set
                    // by the selector survives while the text still agrees with it.
                    if (newComponents.getInputString() != inputValue)
                    {
                        newComponents = Variable.CreateComponentListFromString(inputValue, UseForceStrictValidation());
                        // Replacing the list through SetComponentList clears KeepComponents.
                        SetComponentList(newComponents);
                    }
                }
                else
                {
                    newComponents = Variable.CreateComponentListFromString(inputValue, UseForceStrictValidation());
                    SetComponentList(newComponents);
                }

                if (newComponents != null)
                {
                    // Rewrites the text to the list's own input string, so the shown value becomes
                    // the parsed form.
                    UpdateValue();
                }

                Variable.VariableInput_SetVariableValue(this);
            }
            else
            {
                Variable.VariableInput_SetVariableValue(this);
            }
        }

        public virtual string GenerateContextTag()
        {
            var v = "";
            if (_componentList != null)
                v = _componentList.hasInputString() ? _componentList.getInputString() : "";
            // For example, technical name "VAR" and input string "A" give "VAR_A"; an empty or
            // missing input string gives "VAR_".
            return Variable.CrVariable.BicsVariable.getTechnicalName() + "_" + v;
        }

        public void Update()
        {
            if (GetComponentList() == null)
            {
                // Guarantees a list exists, so UpdateValue writes an empty string instead of
                // leaving Value as it was.
                SetComponentList(Variable.CreateComponentList());
            }
            UpdateValue();
            Variable.VariableInput_SetVariableValue(this);
        }

        public ICrCharacteristic Characteristic
        {
            get
            {
                // A new wrapper is built on each access.
                CrCharacteristic crCharacteristic = new CrCharacteristic();
                ICharacteristic characteristic = Variable.CharacteristicMemberVariable.getCharacteristic();
                crCharacteristic.BicsObject = characteristic;
                // Applies the hierarchy-node handling to the characteristic before the selector
                // receives it.
                CrHierarchyNodeVariableHelper.PerformSpecialHandlingForHierarchyNodeVariable(characteristic);
                return crCharacteristic;
            }
        }

        public dramevel.ip.bi.pioneer.core.selector.CrSelectorCachedMembers SelectorCachedMembers => null;

        public ICrSelectorSelectionCapabilities SelectionCapabilities
        {
            get
            {
                CrSelectorSelectionCapabilities capabilities = new CrSelectorSelectionCapabilities();
                // Builds a new capabilities object on each access that allows single-member
                // selection.
                capabilities.setSupportsSingleMember(true);
                return capabilities;
            }
        }

        public IComponentList ComponentList
        {
            get
            {
                if (_clearComponentListForSelector)
                {
                    // A new empty list from the characteristic, which the selector starts from;
                    // the stored list stays as it is.
                    return Variable.CharacteristicMemberVariable.getCharacteristic().createSelectionComponentList();
                }
                return GetComponentList();
            }
        }

        public dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection SpaceRestriction => null;

        public string SearchString { get; set; }

        public bool UseRangeSelector { get; set; }

        public object ContextObject => null;

        public ICrSelectorMemberReceiver Receiver => this;

        public bool validateComponentsBeforeApply(IComponentList iComponents)
        {
            // Checks the selector's result against the characteristic's selection state
            // capabilities before applySelectionComponents stores it.
            return iComponents.validate(Variable.CharacteristicMemberVariable.getCharacteristic().getSelectionStateCapabilities(), true, true);
        }

        public virtual void applySelectionComponents(IComponentList iComponents, object iContextObject)
        {
            KeepComponents = true;
            // Only the list is replaced: Value and the variable are left untouched until Update or
            // CheckInputValue runs.
            _componentList = iComponents;
        }

        public virtual string GetValue()
        {
            return Value;
        }

        protected virtual void UpdateValue()
        {
            // A null list or a null input string both end as an empty string, and setting Value
            // also updates DisplayValue.
            Value = _componentList?.getInputString() ?? string.Empty;
        }

        public virtual IComponentList GetComponentList()
        {
            return _componentList;
        }

        public virtual void SetComponentList(IComponentList componentList)
        {
            KeepComponents = false;
            _componentList = componentList;
        }
    }
}

/*
 * Holds the editable state of one range entry of a variable prompt: an operator chosen from a
 * dropdown, from and to values, and flags that enable each input. When built from a variable, the
 * constructor splits an existing selection component into low and high component lists, fills the
 * operator list, picks the matching operator, then adapts the to field to the operator's operand
 * count. SetComponentList stores selector results for the active side, and LocalComponent rebuilds
 * a component list from the operator and those lists. A loaded range with an unsupported operator
 * locks the entry to that operator and is passed back unchanged.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.selector;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace BiControls.VariablePrompt.ViewModels.Models
{
    internal class VariableSingleRange : VariableSingleInterval
    {

        private CrRangeOperator _SelectedOperator;
        private bool _operatorEnabled;
        private bool _fromValueEnabled;
        private bool _toValueEnabled;
        /// <summary>
        /// Component being edited: the one passed in, or a new single-member component created from
        /// the variable's characteristic when none is given.
        /// </summary>
        private IComponent _range;
        private bool _variableSupportsContainsPattern;

        /// <summary>
        /// True when the loaded operator is not supported, and also for the include and exclude
        /// contains-pattern operators even though they are supported.
        /// </summary>
        public bool UnsupportedOperator
        {
            get;
            set;
        }

        private List<CrRangeOperator> _operatorList = new List<CrRangeOperator>();

        /// <summary>
        /// While false, OperatorChanged does not clear the session messages; the constructor keeps
        /// it false only while FillComponents runs.
        /// </summary>
        private bool _clearMessageQueue = true;
        /// <summary>
        /// False when the loaded range carries an operator that is not supported; the dropdown then
        /// holds only that operator and all inputs are disabled.
        /// </summary>
        private bool _supportedOperator = true;

        /// <summary>
        /// Builds a detached entry with four fixed operators, the first selected and all inputs
        /// enabled; no component is loaded, so the component lists stay null.
        /// </summary>
        public VariableSingleRange()
        {
            _operatorList.Add(CrRangeOperator.Create(CrRangeOperatorConstants.GreaterThan.RangeOperator.getName()));
            _operatorList.Add(CrRangeOperator.Create(CrRangeOperatorConstants.GreaterThanOrEqual.RangeOperator.getName()));
            _operatorList.Add(CrRangeOperator.Create(CrRangeOperatorConstants.LessThan.RangeOperator.getName()));
            _operatorList.Add(CrRangeOperator.Create(CrRangeOperatorConstants.ExcludingLessThanOrEqual.RangeOperator.getName()));
            SelectedOperator = _operatorList.First();

            OperatorEnabled = true;
            FromValueEnabled = true;
            ToValueEnabled = true;
        }


        public VariableSingleRange(VariableRange variable, IComponent component)
          : base(variable, component)
        {
            // Set before FillComponents, because FillDropdown reads it to decide whether the
            // contains-pattern operators are offered.
            _variableSupportsContainsPattern = variable.CrVariable.SupportsContainsPattern;
            _range = component ?? ((ICharacteristicMemberVariable)Variable.CrVariable.BicsVariable).getCharacteristic().createSelectionComponent(Selection.ComponentType.SINGLE_MEMBER);
            _supportedOperator = true;
            UnsupportedOperator = false;
            _clearMessageQueue = false;
            // The finally block restores message clearing even when loading the component throws.
            try
            {
                FillComponents();
            }finally
            {
                _clearMessageQueue = true;
            }
        }

        public List<CrRangeOperator> OperatorList
        {
            get
            {
                return _operatorList;
            }
        }

        public CrRangeOperator SelectedOperator
        {
            get
            {
                return _SelectedOperator;
            }
            set
            {
                if (value != _SelectedOperator)
                {
                    _SelectedOperator = value;
                    OnPropertyChanged("SelectedOperator");
                }
            }
        }

        public bool OperatorEnabled
        {
            get { return _operatorEnabled; }
            set
            {
                if (value != _operatorEnabled)
                {
                    _operatorEnabled = value;
                    OnPropertyChanged("OperatorEnabled");
                }
            }
        }

        public bool FromValueEnabled
        {
            get { return _fromValueEnabled; }
            set
            {
                if (value != _fromValueEnabled)
                {
                    _fromValueEnabled = value;
                    // Disabling the from value also marks the entry count as not ok; enabling it
                    // leaves EntryCountOk unchanged.
                    if (!_fromValueEnabled) //must not be empty
                    {
                        EntryCountOk = false;
                    }
                    OnPropertyChanged("FromValueEnabled");
                }
            }
        }

        public bool ToValueEnabled
        {
            get { return _toValueEnabled; }
            set
            {
                if (value != _toValueEnabled)
                {
                    _toValueEnabled = value;
                    OnPropertyChanged("ToValueEnabled");
                }
            }
        }

        /// <summary>
        /// Hides the base member. For a supported operator it recomputes UnsupportedOperator, true
        /// only for the two contains-pattern operators, and adapts the to field; in every case it
        /// then passes null to VariableInput_SetVariableValue.
        /// </summary>
        public new void OperatorChanged()
        {
            if (_clearMessageQueue) //clear with every user interaction
            {
                CnSession.Instance.MessageUi.ClearMessages();
            }
            if (_supportedOperator)
            {
                UnsupportedOperator = SelectedOperator.Symbol == CrRangeOperator.Create(CrRangeOperatorConstants.SupportedOperators.INCL_CONTAINS_PATTERN).Symbol || SelectedOperator.Symbol == CrRangeOperator.Create(CrRangeOperatorConstants.SupportedOperators.EXCL_CONTAINS_PATTERN).Symbol;
                AdaptToValue();
            }
            Variable.VariableInput_SetVariableValue(null);
        }

        /// <summary>
        /// One-operand operators clear and disable the to field; two-operand operators enable it
        /// and restore its text from the high component list when one is stored.
        /// </summary>
        private void AdaptToValue()
        {
            if (SelectedOperator.HasOneOperand)
            {
                ToValue = "";
                ToValueEnabled = false;
            }
            else
            {
                ToValueEnabled = true;
                if(_componentListHigh!=null)
                {
                    ToValue = _componentListHigh.getInputString();
                }
            }
        }

        private void FillDropdown()
        {
            if (_supportedOperator)
            {
                // Appends each value of the supported-operator enumeration in enumeration order;
                // the two contains-pattern operators are added only when the configuration flag is
                // on and the variable supports contains patterns.
                foreach (CrRangeOperatorConstants.SupportedOperators type in Enum.GetValues(typeof(CrRangeOperatorConstants.SupportedOperators)))
                {
                    if (type == CrRangeOperatorConstants.SupportedOperators.INCL_CONTAINS_PATTERN || type == CrRangeOperatorConstants.SupportedOperators.EXCL_CONTAINS_PATTERN)
                    {
                        // Check feature and Characteristics also supports CP
                        if (VariableConfiguration.Instance.OperatorContainsPattern.Value && _variableSupportsContainsPattern)
                        {
                            _operatorList.Add(CrRangeOperator.Create(type));
                        }
                    }
                    else
                    {
                        _operatorList.Add(CrRangeOperator.Create(type));
                    }
                }
                OperatorEnabled = true;
                FromValueEnabled = true;
                ToValueEnabled = true;
            }
            else
            {
                // For an unsupported operator the list gets exactly one entry built from the
                // range's own operator and sign, which is selected, and every input is locked.
                CrRangeOperator newOp = new CrRangeOperator(((IRange)_range).getOperator(), ((IRange)_range).getSign());
                _operatorList.Add(newOp);
                SelectedOperator = newOp;
                OperatorEnabled = false;
                FromValueEnabled = false;
                ToValueEnabled = false;
            }
        }

        /// <summary>
        /// Removes escape backslashes before asterisks, repeating until none remain: "a\*b" becomes
        /// "a*b", and "\\*" first becomes "\*" and then "*".
        /// </summary>
        private String BeautifyAsterisk(String iInput)
        {
            String res = iInput;

            while (res.Contains(@"\*"))
            {
                res = res.Replace(@"\*", "*");
            }
            return res;
        }


        protected override bool UseForceStrictValidation()
        {
            return this.SelectedOperator.Equals(CrRangeOperatorConstants.Equal) ? true : false;
        }

        protected override void UpdateValue()
        {
            // After the base update, only the field on the active side has its escaped asterisks
            // removed.
            base.UpdateValue();
            if (ActiveValue is FromTo.FromValue)
            {
                FromValue = BeautifyAsterisk(FromValue);
            }
            else
            {
                ToValue = BeautifyAsterisk(ToValue);
            }
        }

        public override void SetComponentList(IComponentList componentList)
        {
            // The active side picks the list that receives the selector result: from goes to the
            // low list, anything else to the high list.
            if (ActiveValue is FromTo.FromValue)
                _componentListLow = componentList;
            else
                _componentListHigh = componentList;
        }

        public override IComponent LocalComponent
        {
            get
            {
                // This fresh list is returned empty while no low list is stored, which is the case
                // after an empty component was loaded and before any SetComponentList call.
                IComponentList list = Variable.CreateComponentList();
                if (_componentListLow != null)
                {
                    if (!_supportedOperator)
                    {
                        // An unsupported operator returns the loaded component unchanged instead
                        // of a rebuilt list.
                        return _range;
                    }
                    CrRangeOperator currentOperator = SelectedOperator;

                    // Equal
                    if (CrRangeOperator.Create(CrRangeOperatorConstants.SupportedOperators.INCL_EQUAL).Equals(currentOperator))
                    {
                        // An empty low input leaves the list empty. A low list holding one
                        // single-member component contributes that member; otherwise the list's
                        // single member is used.
                        if (!String.IsNullOrEmpty(_componentListLow.getInputString()))
                        {
                            // use components to preserve original dispay string
                            if (_componentListLow.size() == 1
                                && ((IComponent)_componentListLow.get(0)).getType() == Selection.ComponentType.SINGLE_MEMBER)
                            {
                                list.addMember(((ISingleMember)_componentListLow.get(0)).get());
                            }
                            else
                            {
                                list.addMember(_componentListLow.getSingleMember());
                            }
                        }
                    }
                    // SelectedOperator = LT or LE or GT or GE or Negated variants
                    else if (
                         CrRangeOperator.Create(CrRangeOperatorConstants.SupportedOperators.INCL_LESS_THAN).Equals(currentOperator)
                      || CrRangeOperator.Create(CrRangeOperatorConstants.SupportedOperators.INCL_GREATER_THAN).Equals(currentOperator)
                      || CrRangeOperator.Create(CrRangeOperatorConstants.SupportedOperators.INCL_LESS_EQUAL).Equals(currentOperator)
                      || CrRangeOperator.Create(CrRangeOperatorConstants.SupportedOperators.INCL_GREATER_THAN).Equals(currentOperator)
                      || CrRangeOperator.Create(CrRangeOperatorConstants.SupportedOperators.INCL_GREATER_EQUAL).Equals(currentOperator)
                       )
                    {
                        // The low member is set only when the low list holds exactly one
                        // component; operator and sign come from the selected operator, and the
                        // range replaces any components in the list.
                        IRange range = (IRange)((ICharacteristicMemberVariable)Variable.CrVariable.BicsVariable).getCharacteristic().createSelectionComponent(Selection.ComponentType.RANGE);
                        if (_componentListLow.size() == 1)
                        {
                            range.setLow(_componentListLow.getSingleMember());
                        }
                        range.setOperator(currentOperator.RangeOperator);
                        range.setSign(currentOperator.RangeSign);
                        list.replaceComponents(range);

                    }
                    //SelectedOperator = Contains or not Contains
                    else if (CrRangeOperator.Create(CrRangeOperatorConstants.SupportedOperators.INCL_CONTAINS_PATTERN).Equals(currentOperator)
                      || CrRangeOperator.Create(CrRangeOperatorConstants.SupportedOperators.EXCL_CONTAINS_PATTERN).Equals(currentOperator))
                    {
                        // Contains patterns are built from the from text, not the low component
                        // list, so the typed pattern becomes the range's input string; an empty
                        // from text leaves the list empty.
                        if (!String.IsNullOrEmpty(FromValue))
                        {
                            IRange range = (IRange)((ICharacteristicMemberVariable)Variable.CrVariable.BicsVariable).getCharacteristic().createSelectionComponent(Selection.ComponentType.RANGE);
                            range.setInputString(FromValue);
                            range.setOperator(currentOperator.RangeOperator);
                            range.setSign(currentOperator.RangeSign);
                            list.replaceComponents(range);
                        }
                    }
                    //SelectedOperator = Between
                    else if (CrRangeOperator.Create(CrRangeOperatorConstants.SupportedOperators.INCL_BETWEEN).Equals(currentOperator))
                    {
                        // Between uses an interval component, and the list returned by
                        // GetValidInterval replaces the fresh one.
                        IInterval interval = (IInterval)((ICharacteristicMemberVariable)Variable.CrVariable.BicsVariable).getCharacteristic().createSelectionComponent(Selection.ComponentType.INTERVAL);
                        list = GetValidInterval(interval);
                    }

                    //SelectedOperator = NotBetween
                    else if (CrRangeOperator.Create(CrRangeOperatorConstants.SupportedOperators.EXCL_BETWEEN).Equals(currentOperator))
                    {

                        // Not between is expressed as a range with the between operator and the
                        // excluding sign, passed to the same GetValidInterval.
                        IRange range = (IRange)((ICharacteristicMemberVariable)Variable.CrVariable.BicsVariable).getCharacteristic().createSelectionComponent(Selection.ComponentType.RANGE);
                        range.setOperator(Selection.RangeOperator.BETWEEN);
                        range.setSign(Selection.RangeSign.EXCLUDING);
                        list = GetValidInterval(range);                       
                    }
                    else
                    {
                        // Any operator not matched above is logged as an error and the getter
                        // returns null instead of a list.
                        CoLogger.Write("invalid sign operator", CoLogger.Severity.Error, null);
                        list = null;
                    }


                }

                return list;
            }
        }

        /// <summary>
        /// Splits _range into low and high component lists and derives its operator, then fills the
        /// dropdown, selects the operator and sets the from and to texts.
        /// </summary>
        private void FillComponents()
        {
            IComponentList low = Variable.CreateComponentList();
            IComponentList high = Variable.CreateComponentList();


            // A component with an empty display string counts as no selection: the dropdown is
            // filled, Equal is preselected and no component lists are stored.
            if (!String.IsNullOrEmpty(_range.getDisplayString()))
            {
                CrRangeOperator op = null;
                if (_range.getType().Equals(Selection.ComponentType.SINGLE_MEMBER))
                {
                    low.addMember(((ISingleMember)_range).get());
                }
                else if (_range.getType() == Selection.ComponentType.INTERVAL)
                {
                    low.addMember(((IInterval)_range).getLow());
                    high.addMember(((IInterval)_range).getHigh());
                }
                else if (_range.getType() == Selection.ComponentType.RANGE)
                {
                    // For a range, operator and sign decide support; contains-pattern ranges are
                    // flagged in UnsupportedOperator even when the operator itself is supported.
                    op = new CrRangeOperator(((IRange)_range).getOperator(), ((IRange)_range).getSign());
                    _supportedOperator = op.Supported();
                    UnsupportedOperator = !_supportedOperator;
                    if (_supportedOperator && op.RangeOperator.Equals(Selection.RangeOperator.CONTAINS_PATTERN))
                    {
                        UnsupportedOperator = true;
                    }
                    if (_range.isSingleMemberSelection())
                    {
                        low.addMember(_range.getSingleMember());
                    }
                    else
                    {
                        low.addMember(((IInterval)_range).getLow());
                        // A range that is not a single-member selection is read as an interval:
                        // the high member is added only for two-operand operators or including
                        // signs, and only when it is not null.
                        if (!op.HasOneOperand || Selection.RangeSign.INCLUDING.Equals(op.RangeSign))
                        {
                            if (((IInterval)_range).getHigh() != null)
                            {
                                high.addMember(((IInterval)_range).getHigh());
                            }
                        }
                    }
                }
                else
                {
                    // Other component types are logged and leave both lists empty.
                    CoLogger.Write("Range ComponentType: " + _range.getType().ToString() + "not expected", CoLogger.Severity.Warning, null);
                }

                // Runs after the type branch because the dropdown content depends on
                // _supportedOperator, which the range branch may have cleared.
                FillDropdown();

                // For an unsupported operator FillDropdown has already selected it; otherwise an
                // interval selects between, a range its matching operator, and anything else the
                // first list entry.
                if (_supportedOperator)
                {
                    if (_range.getType() == Selection.ComponentType.INTERVAL)
                    {
                        SelectedOperator = CrRangeOperator.Create(CrRangeOperatorConstants.SupportedOperators.INCL_BETWEEN);
                    }
                    else if (_range.getType() == Selection.ComponentType.RANGE && op is not null)
                    {
                        SelectedOperator = CrRangeOperator.Create(op.SupportedOperator);
                    }
                    else
                    {
                        SelectedOperator = _operatorList.First();
                    }
                }

                if (_range is not null)
                {
                    string beautifiedInputString = low.getInputString();
                    if(op is not null && op.RangeOperator.Equals(Selection.RangeOperator.CONTAINS_PATTERN))
                    {
                        // Contains patterns are shown without escape backslashes, so a stored
                        // "\*abc\*" appears as "*abc*".
                        beautifiedInputString = BeautifyAsterisk(beautifiedInputString);
                    }
                    FromValue = beautifiedInputString;
                    // Both lists are stored so LocalComponent and AdaptToValue can rebuild values
                    // from them.
                    _componentListLow = low;
                    ToValue = high.getInputString();
                    _componentListHigh = high;
                }
            }
            else
            {
                FillDropdown();
                SelectedOperator = CrRangeOperator.Create(CrRangeOperatorConstants.SupportedOperators.INCL_EQUAL);
            }
            // Runs last in both branches so the to field matches the selected operator's operand
            // count.
            AdaptToValue();
        }
    }
}

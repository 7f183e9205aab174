/*
 * Models a variable chosen from a drop-down of hierarchy objects. GetHierarchyValues reads the
 * objects, builds DropDownEntry items and preselects the one whose name matches the current input
 * string; VariableInput_SetVariableValue writes the selected entry back as the input string and
 * then runs the base refresh. A configuration flag decides whether entries keep the delivered
 * order and use the key, or are sorted by text.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using BiControls.Models;

using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

using GalaSoft.MvvmLight;

namespace BiControls.VariablePrompt.ViewModels.Models
{
    public class VariableHierarchyObject : Variable
    {
        /// <summary>
        /// Set only by the CrVariable constructor; the name-based constructors leave it null.
        /// </summary>
        private IObjectVariable _hierarchyVariable;
        private ObservableCollection<DropDownEntry> _valueList;
        private DropDownEntry _selectedValue;
        private bool _busyFillingDropDown;
        private bool _useKey;

        public VariableHierarchyObject(string name, bool mandatory, bool visibility) : base(name, mandatory, visibility)
        {
        }
        public VariableHierarchyObject(CrVariable variable) : base(variable)
        {
            _hierarchyVariable = (IObjectVariable)variable.BicsVariable;
            GetHierarchyValues();              
        }

        public ObservableCollection<DropDownEntry> ValueList
        {
            get
            {
                // Created on first read so bindings never see null.
                if (_valueList == null)
                {
                    _valueList = new ObservableCollection<DropDownEntry>();
                }
                return _valueList;
            }
            set
            {
                Set(ref _valueList, value);
            }
        }

        public DropDownEntry SelectedValue
        {
            get { return _selectedValue; }
            set
            {
                Set(ref _selectedValue, value);
            }
        }
        /// <summary>
        /// True only while GetHierarchyValues builds the list, including the moment ValueList is
        /// replaced and raises its change notification.
        /// </summary>
        public bool BusyFillingDropDown
        {
            get
            {
                return _busyFillingDropDown;
            }
        }
        protected override string VariableValueDescription()
        {
            string valueDescr = null;
            // Prefers the text of the currently set object and falls back to the raw input string
            // when there is no object or its text is empty.
            if (_hierarchyVariable != null && _hierarchyVariable.getObject() != null)
            {
                valueDescr = _hierarchyVariable.getObject().getText();
            }
            if (!string.IsNullOrEmpty(valueDescr))
            {
                return valueDescr;
            }
            return base.VariableValueDescription();
        }

        public override void VariableInput_SetVariableValue(object sender)
        {
            string val = string.Empty;
            // With no selection the input is cleared by writing an empty string. The property read
            // here must match the argument order used when the entry was built.
            if (SelectedValue != null)
            {
                val = _useKey ? SelectedValue.Key : SelectedValue.DisplayValue;
            }

            if (CrVariable.BicsVariable.setInputString(val))
            {
                CrVariable.CacheCheckValue();
            }
             else
            {
                CrVariable.CheckValue = false;
            }

            base.VariableInput_SetVariableValue(sender);
        }
        public override void Reset()
        {
            GetHierarchyValues();
            VariableInput_SetVariableValue(null);
        }
        public void GetHierarchyValues() 
        {
            int index = -1;
            try
            {
                _busyFillingDropDown = true;
                _useKey = VariableConfiguration.Instance.UseKeyForHierarchySelection.Value;
                // Copies the objects into a typed list so it can be sorted without touching the
                // source list.
                List<IObject> collection = new List<IObject>(Array.ConvertAll<object, IObject>(_hierarchyVariable.getObjects().unmodifiableList().toArray(), iItem => (IObject)iItem));
                if (!_useKey)
                {
                    // string.Compare compares culture-sensitively here; in key mode the delivered
                    // order is kept.
                    collection.Sort((s1, s2) => string.Compare(CrBicsTextHelper.GetText(CoeKeyTextDisplay.Text, s1), CrBicsTextHelper.GetText(CoeKeyTextDisplay.Text, s2)));
                }

                ObservableCollection<DropDownEntry> valueList = new ObservableCollection<DropDownEntry>();

                if (!Mandatory)
                {
                    // Optional variables get a leading empty entry, which shifts every object by
                    // one position in the list.
                    valueList.Add(new DropDownEntry(string.Empty, string.Empty, null));
                }
                string value = _hierarchyVariable.getInputString();
                for (int cnt = 0; cnt < collection.Count; cnt++)
                {
                    IObject iObj = collection[cnt];
                    string key = iObj.getName();
                    string text = iObj.getText();
                    if (string.IsNullOrEmpty(text))
                    {
                        text = key;
                    }

                    // The argument order flips with the mode, pairing with the Key/DisplayValue
                    // choice in VariableInput_SetVariableValue.
                    DropDownEntry entry = _useKey ? new DropDownEntry(key, text, iObj) : new DropDownEntry(text, key, iObj);
                    valueList.Add(entry);
                    if (key == value)
                    {
                        // Example: for an optional variable, a match at cnt 2 gives index 3
                        // because of the empty first entry. If several names match, the last one
                        // wins.
                        index = Mandatory ? cnt : cnt + 1;
                    }
                }
                ValueList = valueList;
            }
            finally
            {
                _busyFillingDropDown = false;
            }
            // Runs after the finally block, so the selection is set once the busy flag is cleared;
            // without a match the selection is null.
            SelectedValue = index >= 0 ? ValueList[index] : null;
        }
    }
}

/*
 * Serves as the abstract view model for one prompt variable, wrapping a CrVariable and turning its
 * state into bindable texts, a status icon, a selection color and pin-button flags. The CrVariable
 * constructor reads the mandatory flag and the data provider texts, caches the check value for
 * mandatory variables, and then builds the display texts and button state; the name-based
 * constructors only set the name and flags and leave no CrVariable behind. After input, subclasses
 * write the value into the underlying variable and call VariableInput_SetVariableValue, which
 * refreshes name and value, status and pin buttons in that order.
 */
using System;
using System.Windows;
using System.Windows.Media;

using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

using GalaSoft.MvvmLight;

namespace BiControls.VariablePrompt.ViewModels.Models
{
    public abstract class Variable : ViewModelBase
    {
        private string _name;
        private string _nameAndValue;
        private string _nameTooltip;
        private string _nameAndValueTooltip;
        private bool _disabledVisible;
        private bool _showVisible;
        private string _status;
        private const string CHECK_ICON_OK = "PromptsDialog_CheckOk";
        private const string CHECK_ICON_ERROR = "PromptsDialog_CheckError";
        private SolidColorBrush _backgroundColor;
        private bool _isSelected;
        protected CrVariable _variable;
        private bool _valueHasChanged;
        private bool _visibility = true;
        private bool _visibleInSummary;
        private bool _hideVisible = true;

        private bool _showSeparator = true;
        public abstract void Reset();
        public CrVariable CrVariable
        {
            get { return _variable; }
        }

        private SolidColorBrush SELECTED_BRUSH = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#cce5ff"));
        private SolidColorBrush UNSELECTED_BRUSH = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#fff"));


        /// <summary>
        /// Mandatory has to be assigned before MandatoryPrefix is used. Because the prefixed name
        /// is never null, assigning NameAndValue always counts as a change and leaves
        /// ValueHasChanged true.
        /// </summary>
        protected Variable (string name, bool mandatory, bool visibility)
        {
            Mandatory = mandatory;
            _name = MandatoryPrefix() + name;
            NameAndValue = _name;

            // Written to the field directly, so no change notification is raised during
            // construction.
            _visibility = visibility;
            VisibleInSummary = true;
        }

        protected Variable(string name, bool mandatory, bool visibility, string dataProviderText) : this(name, mandatory, visibility)
        {
            DataProviderKey = DataProviderKeyText = dataProviderText;
            DataProviderText = dataProviderText;
        }

        /// <summary>
        /// Mandatory is read first because UpdateNameAndValue prefixes with it, and the check value
        /// is cached before UpdatePinButtons reads it; for optional variables the pin state depends
        /// on whatever CheckValue already holds.
        /// </summary>
        protected Variable(CrVariable variable)
        {
            VisibleInSummary = true;
            _variable = variable;
            Mandatory = _variable.BicsVariable.isMandatory();

            if (_variable.DataProvider != null)
            {
                DataProviderKeyText = CrVariable.DataProvider.GetDataSourceKeyText();
                DataProviderText = CrVariable.DataProvider.GetDataSourceText();
                DataProviderKey = CrVariable.DataProvider.Key.StringValue;
            }

            if (Mandatory)
            {
                CrVariable.CacheCheckValue();
            }

            UpdateNameAndValue();
            UpdatePinButtons();
        }
        public string Name
        {
            get { return _name; }
            set
            {
                Set(ref _name, value);
            }
        }


        public string NameAndValue
        {
            get { return _nameAndValue; }
            set
            {
                // ValueHasChanged is set only when the text really differs from the stored one;
                // nothing in this class sets it back to false.
                if (Set(ref _nameAndValue, value))
                {
                    ValueHasChanged = true;
                }
            }
        }
        public bool ValueHasChanged
        {
            get { return _valueHasChanged; }
            set { _valueHasChanged = value; }
        }

        public string NameTooltip
        {
            get { return _nameTooltip; }
            set
            {
                Set(ref _nameTooltip, value);
            }
        }

        public string NameAndValueTooltip
        {
            get { return _nameAndValueTooltip; }
            set
            {
                Set(ref _nameAndValueTooltip, value);
            }
        }
        public string DataProviderKeyText { get; private set; }
        public string DataProviderText { get; private set; }
        public string DataProviderKey { get; private set; }
        public bool DataProviderVisibility { get; set; }

        public bool Visibility
        {
            get { return _visibility; }
            set
            {
                Set(ref _visibility, value);
            }
        }
        public bool HideVisible
        {
            get { return _hideVisible; }
            set
            {
                Set(ref _hideVisible, value);
            }
        }
        public bool DisabledVisible
        {
            get { return _disabledVisible; }
            set
            {
                Set(ref _disabledVisible, value);
            }
        }
        public bool ShowVisible
        {
            get { return _showVisible; }
            set
            {
                Set(ref _showVisible, value);
            }
        }
        public bool Mandatory { get; private set; }

        public bool ShowSeparator
        {
            get
            {
                return false;
            }
            set
            {
                Set(ref _showSeparator, value);
            }
        }
        public SolidColorBrush BackgroundColor
        {
            get { return _backgroundColor; }
            set
            {
                Set(ref _backgroundColor, value);
            }
        }

        public string Status
        {
            get { return _status; }
            set
            {
                Set(ref _status, value);
            }
        }
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // The background is swapped only on a real change, and not at all in high-contrast
                // mode, so system colors stay in effect there.
                if (Set(ref _isSelected, value))
                {
                    if (!SystemParameters.HighContrast)
                            this.BackgroundColor = _isSelected ? SELECTED_BRUSH : UNSELECTED_BRUSH;
                }
            }
        }
        public string VariableTechnicalName
        {
            get
            {
                // Returns null instead of throwing when the view model was built without a
                // CrVariable or the CrVariable has no Variable.
                if (CrVariable == null)
                {
                    return null;
                }

                if (CrVariable.Variable == null)
                {
                    return null;
                }

                return CrVariable.Variable.getTechnicalName();
            }
        }
        public string VariableAutomationId
        {
            get
            {
                // Char concatenation turns null parts into empty text, e.g. key "DP1" with no
                // technical name gives "DP1_".
                return DataProviderKey + '_' + VariableTechnicalName;
            }
        }

        public bool VisibleInSummary
        {
            get
            {
                return _visibleInSummary;
            }
            set
            {
                Set(ref _visibleInSummary, value);
            }
        }
        public string InputString
        {
            get
            {
                return _variable.BicsVariable.getInputString();
            }
        }

        private static string NAME_VALUE_SEPARATOR = ": ";

        /// <summary>
        /// Returns "* " for mandatory variables and an empty string otherwise; Name and
        /// NameAndValue carry it, the tooltips do not.
        /// </summary>
        private string MandatoryPrefix()
        {
            if (!Mandatory)
            {
                return "";
            }
            return "* ";
        }
        protected virtual string VariableValueDescription()
        {
            return _variable.BicsVariable.getInputString();
        }

        /// <summary>
        /// Name comes from the display-mode text of the BICS variable and NameAndValue from the
        /// CrVariable's own Text, each falling back to the technical name when blank. For a
        /// mandatory variable with Text "Year" and value "2020", NameAndValue is "* Year: 2020" and
        /// its tooltip "Year: 2020"; with an empty value NameAndValue is "* Year: " while the
        /// tooltip is just "Year".
        /// </summary>
        public void UpdateNameAndValue()
        {
            string variableName = CrBicsTextHelper.GetText(CrVariable.CurrentKeyTextDisplay, _variable.BicsVariable, true);
            if (string.IsNullOrWhiteSpace(variableName))
            {
                variableName = GetFallBackText(_variable);
            }

            Name = MandatoryPrefix() + variableName;
            NameTooltip = variableName;

            string valueDesc = VariableValueDescription();
            string crModelText = _variable.Text;

            if (string.IsNullOrWhiteSpace(crModelText))
            {
                crModelText = GetFallBackText(_variable);
            }

            string nameAndValue = crModelText + NAME_VALUE_SEPARATOR + valueDesc;
            NameAndValue = MandatoryPrefix() + nameAndValue;

            if (valueDesc == "" || valueDesc == null)
            {
                NameAndValueTooltip = crModelText;
            }
            else
            {
                NameAndValueTooltip = nameAndValue;
            }
        }

        private string GetFallBackText(CrVariable variable)
        {
            return variable.BicsVariable.getTechnicalName();
        }

        public void UpdateStatus()
        {
            // A null CheckValue is treated like false and shows the error icon.
            Status = CrVariable.CheckValue != null && (bool)CrVariable.CheckValue ? CHECK_ICON_OK : CHECK_ICON_ERROR;
        }

        /// <summary>
        /// A visible variable shows its hide button only when the check value is true and otherwise
        /// the disabled marker; a hidden variable shows only the show button.
        /// </summary>
        public void UpdatePinButtons()
        {
            if (Visibility)
            {
                ShowVisible = false;
                if (CrVariable.CheckValue == null || !(bool)CrVariable.CheckValue)
                {
                    HideVisible = false;
                    DisabledVisible = true;
                }
                else
                {
                    HideVisible = true;
                    DisabledVisible = false;
                }
            }
            else
            {
                ShowVisible = true;
                HideVisible = false;
                DisabledVisible = false;
            }
        }

        /// <summary>
        /// Runs the three refresh steps without writing any input; overrides set the input string
        /// and check value first, then call this.
        /// </summary>
        public virtual void VariableInput_SetVariableValue(object sender)
        {
            UpdateNameAndValue();
            UpdateStatus();
            UpdatePinButtons();
        }
        /// <summary>
        /// Clears only the input string of the underlying variable; the displayed texts, status and
        /// buttons stay as they were until the refresh methods run.
        /// </summary>
        public void Clean()
        {
            CrVariable.BicsVariable.setInputString(String.Empty);
        }
    }
}

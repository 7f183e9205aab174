using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.Taskpane;
using dramevel.ip.bi.pioneer.core.models;
using System;
using System.Linq;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.models
{
    /// <summary>
    /// Serializable so application models can be copied or persisted; the task pane reference goes
    /// with it when serialized.
    /// </summary>
    [Serializable]
    public abstract class CnModelApplication : CrModelApplication
    {
        public CnAbstractTaskpaneBase TaskPane { get; set; }
    }

    /// <summary>
    /// This class represents a type of filter rule, e.g. BicsFormatRule. 
    /// It has an ID, a name and a type (string).
    /// </summary>
    /// <seealso cref="System.ComponentModel.INotifyPropertyChanged" />
    public class FilterRuleType : System.ComponentModel.INotifyPropertyChanged
    {
        string _name;

        /// <summary>
        /// Initializes a new instance of the <see cref="FilterRuleType"/> class.
        /// </summary>
        /// <param name="id">The identifier of the filter rule type.</param>
        /// <param name="name">The name of the filter rule type.</param>
        public FilterRuleType(int id, string name)
        {
            this.ID = id;
            this.Name = name;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FilterRuleType"/> class.
        /// </summary>
        /// <param name="filterRuleTypes">The filter rule types.</param>
        public FilterRuleType(FilterRuleTypes filterRuleTypes)
        {
            this.ID = (int)filterRuleTypes;
            // The enum member name is the fallback text when no localized text exists for the key.
            this.Name = Enum.GetName(filterRuleTypes.GetType(), filterRuleTypes);
            switch(filterRuleTypes)
            {
                case FilterRuleTypes.All:
                    this.Name = CoLanguageOptions.GetLocalizedText("cmd.RuleEdit.All", Name);
                    break;
                case FilterRuleTypes.Formats:
                    this.Name = CoLanguageOptions.GetLocalizedText("cmd.RuleEdit.Formats", Name);
                    break;
                case FilterRuleTypes.Formulas:
                    this.Name = CoLanguageOptions.GetLocalizedText("cmd.RuleEdit.Formulas", Name);
                    break;
                case FilterRuleTypes.Texts:
                    this.Name = CoLanguageOptions.GetLocalizedText("cmd.RuleEdit.Texts", Name);
                    break;
                case FilterRuleTypes.NewLines:
                    this.Name = CoLanguageOptions.GetLocalizedText("cmd.RuleEdit.NewLines", Name);
                    break;
                case FilterRuleTypes.LineExtent:
                    this.Name = CoLanguageOptions.GetLocalizedText("cmd.RuleEdit.ExtentLines", Name);
                    break;
                // Undefined and any unknown value take the Formats label, so two types can show
                // the same name.
                case FilterRuleTypes.Undefined:
                default:
                    this.Name = CoLanguageOptions.GetLocalizedText("cmd.RuleEdit.Formats", Name);
                    break;
            }
            // Type is set after Name, so handlers of the Name change still see the previous Type.
            this.Type = filterRuleTypes;
        }

        /// <summary>
        /// Gets or sets the unique identifier.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Gets or sets the name. Typically the text displayed on the UI.
        /// </summary>
        public string Name
        {
            get { return this._name; }
            set
            {
                if (this._name != value)
                {
                    this._name = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        public FilterRuleTypes Type { get; set; }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged.
        /// </summary>
        /// <param name="propertyName">Name of the property whose value changed (passed automatically when called from within a property setter).</param>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }


    /// <summary>
    /// This class represents a format rule, e.g. variable row or column.
    /// </summary>
    /// <seealso cref="System.ComponentModel.INotifyPropertyChanged" />
    public class FormatRule : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormatRule"/> class.
        /// </summary>
        public FormatRule()
        {
            // Only the default constructor sets the inactive image; the other constructors leave
            // StatusButtonImageId null.
            this.StatusButtonImageId = "DESIGNPANE_RULE_INACTIVE";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormatRule"/> class.
        /// </summary>
        /// <param name="ruleName">Name of the rule.</param>
        /// <param name="ruleId">The rule identifier.</param>
        /// <param name="isActive">Determines whether the rule is active.</param>
        /// <param name="isPresent">Determines whether the rule is present.</param>
        public FormatRule(string ruleName, string ruleId, bool isActive, bool isPresent)
        {
            this.RuleName = ruleName;
            this.RuleId = ruleId;
            this.IsActive = isActive;
            this.IsPresent = isPresent;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormatRule"/> class.
        /// </summary>
        /// <param name="operation">The design operation.</param>
        /// <param name="group">The group.</param>
        public FormatRule(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation operation, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdOperationGroupType group)
        {
            // The operation and its address must not be null; no null checks are made here.
            this.RuleName = operation.getName();
            this.RuleId = operation.getId();
            this.IsActive = operation.isActive();
            this.IsPresent = operation.getAddress().isPresent();
            this.DesignOperation = operation;
            this.OperationGroupType = group;
        }

        /// <summary>
        /// Gets or sets the rule identifier.
        /// </summary>
        public string RuleId { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string RuleName { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the current rule value.
        /// </summary>
        public string Value
        {
            get { return this._value; }
            set
            {
                if (this._value != value)
                {
                    this._value = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets if rule is active
        /// </summary>
        public bool IsActive
        {
            get { return this._isActive; }
            set
            {
                if (this._isActive != value)
                {
                    this._isActive = value;
                    // InvertIsActive is kept as the opposite of IsActive for bindings that need
                    // the negated flag. It starts as true to match the initial false IsActive
                    // and changes only inside this branch.
                    this.InvertIsActive = !value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets if rule is inactive
        /// </summary>
        public bool InvertIsActive
        {
            get { return this._invertIsActive; }
            private set
            {
                if (this._invertIsActive != value)
                {
                    this._invertIsActive = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the status button image ID from the resource file.
        /// </summary>
        public string StatusButtonImageId
        {
            get { return this._statusButtonImageId; }
            set
            {
                if (this._statusButtonImageId != value)
                {
                    this._statusButtonImageId = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets if the rule is present, i.e. has an address in the active sheet and is valid. For unassigned format rules this is false.
        /// </summary>
        public bool IsPresent
        {
            get { return this._isPresent; }
            set
            {
                if (this._isPresent != value)
                {
                    this._isPresent = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the is active icon, which is one of true, false, fixed.
        /// </summary>
        public string IsActiveIcon
        {
            get { return this._isActiveIcon; }
            set
            {
                if (this._isActiveIcon != value)
                {
                    this._isActiveIcon = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the selected state.
        /// </summary>
        public bool IsSelected
        {
            get { return this._isSelected; }
            set
            {
                if (this._isSelected != value)
                {
                    this._isSelected = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the visibility state.
        /// </summary>
        public bool IsVisible
        {
            get { return this._isVisible; }
            set
            {
                if (this._isVisible != value)
                {
                    this._isVisible = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the design operation object whose rule is displayed.
        /// </summary>
        public dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation DesignOperation { get; set; }

        /// <summary>
        /// Gets or sets the type of the design operation group to which the rule belongs.
        /// </summary>
        public dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdOperationGroupType OperationGroupType { get; set; }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged.
        /// </summary>
        /// <param name="propertyName">Name of the property whose value changed (passed automatically when called from within a property setter).</param>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        bool _isVisible;
        bool _isSelected;
        bool _isActive;
        bool _invertIsActive = true;
        bool _isPresent;
        string _statusButtonImageId;
        string _isActiveIcon;
        string _value;
    }
}

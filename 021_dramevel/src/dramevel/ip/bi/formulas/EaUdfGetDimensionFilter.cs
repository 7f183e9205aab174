/*
 * Computes the filter text that a spreadsheet formula shows for one dimension, where a key names
 * either a data provider or a planning function usage. The constructor stores the four arguments
 * as parameters. CalculateValue checks the key through VerifyDp and, if that yields an error
 * value, looks it up in the planning object manager. It then finds the dimension and reads its
 * selection state, effective selection or selection space, as display text or input strings. The
 * first calculation that has a caller subscribes to the manager's ModelChangedEvent, whose handler
 * calls FireResultSetChangedEvent for matching changes; Release removes that subscription.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.models;

namespace dramevel.ip.bi.formulas
{
    [Serializable]
    public class EaUdfGetDimensionFilter : EaUdfBase
    {
        #region static properties for GetDimensionFilter
        /// <summary>
        /// Accepted values of the property argument, compared with invariant culture and ignoring
        /// case, so "dynamic" selects Dynamic. Dynamic reads the selection state, Static the
        /// selection space, and Effective the effective selection plus member-based condition
        /// rules.
        /// </summary>
        public static class Properties
        {
            internal const string Static = "Static";
            internal const string Dynamic = "Dynamic";
            internal const string Effective = "Effective";
        }
        #endregion

        #region private fields
        private EaDataProviderParameter _dpKey;
        private EaStringParameter _dimensionTechnicalName;
        private EaStringParameter _propertyName;
        private EaStringParameter _presentation;
        /// <summary>
        /// The manager this formula is subscribed to. It is set on the first calculation that has a
        /// caller and cleared by Release after unsubscribing, so a non-null value means the handler
        /// is attached.
        /// </summary>
        private CrPlanningObjectManager _planningObjectManager = null;
        #endregion

        #region constructor

        /// <summary>
        /// The data provider parameter gets a back reference to this formula through SetUdfFunc
        /// before InitParameters assigns the key.
        /// </summary>
        public EaUdfGetDimensionFilter(FormulaNames formulaNames, string dpKey, string dimensionTechnicalName,  string propertyName, string presentation) : base(formulaNames)
        {
            _dpKey = new EaDataProviderParameter();
            _dpKey.SetUdfFunc(this);
            _dimensionTechnicalName = new EaStringParameter();
            _propertyName = new EaStringParameter();
            _presentation = new EaStringParameter();
            InitParameters(dpKey, dimensionTechnicalName,  propertyName, presentation);
        }
        #endregion

        private void InitParameters(string dpKey, string dimensionTechnicalName, string propertyName, string presentation)
        {
            // A null or empty presentation becomes "Default", so an omitted presentation and an
            // explicit "Default" store the same string.
            if (string.IsNullOrEmpty(presentation))
            {
                presentation = "Default";
            }

            _dpKey.DpKey = dpKey;
            _dimensionTechnicalName.StringValue = dimensionTechnicalName;          
            _propertyName.StringValue = propertyName;
            _presentation.StringValue = presentation;
        }

        /// <summary>
        /// Equal only for instances of this type whose four parameters all compare equal; the
        /// formula name is not compared. Each mismatch clears result and the checks run on to the
        /// end instead of stopping early.
        /// </summary>
        public override bool Equals(object obj)
        {
            var result = true;

            if (obj is EaUdfGetDimensionFilter)
            {
                var other = (EaUdfGetDimensionFilter)obj;
                if (_dpKey == null && other._dpKey != null)
                {
                    result = false;
                }
                else if (!_dpKey.Equals(other._dpKey))
                {
                    result = false;
                }

                if (_dimensionTechnicalName == null &&
                    other._dimensionTechnicalName != null)
                {
                    result = false;
                }
                else if (!_dimensionTechnicalName.Equals(other._dimensionTechnicalName))
                {
                    result = false;
                }

                if (_propertyName == null &&
                    other._propertyName != null)
                {
                    result = false;
                }
                else if (!_propertyName.Equals(other._propertyName))
                {
                    result = false;
                }

                if (_presentation == null &&
                    other._presentation != null)
                {
                    result = false;
                }
                else if (!_presentation.Equals(other._presentation))
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// The hash uses only the formula name, so instances that differ only in their parameters
        /// share a hash and are told apart by Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return FormulaName.GetHashCode();
        }

        public override void CalculateValue()
        {
            InitValue();
            // A missing dimension is reported with the "Dimension" argument in preference to a
            // missing property name. Either case sets the ErrValue Excel error and stops.
            if (string.IsNullOrEmpty(_dimensionTechnicalName.StringValue) ||
                string.IsNullOrEmpty(_propertyName.StringValue))
            {
                if (string.IsNullOrEmpty(_dimensionTechnicalName.StringValue))
                {
                    SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Dimension");
                }
                else if (string.IsNullOrEmpty(_propertyName.StringValue))
                {
                    SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam);
                }

                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                return;
            }

            var effectivePresentation = _presentation.StringValue;
            // With no latest caller and a presentation equal to InputStringAsArray (current
            // culture, ignoring case), the internal presentation INPUT_STRING is used. The
            // property branches below then call GetInputString, which in this same case returns
            // one string per member.
            if ((GetLatestCaller() == null && _presentation.StringValue.Equals(InputStringAsArray, StringComparison.CurrentCultureIgnoreCase)))
            {
                effectivePresentation = "INPUT_STRING";
            }

            ICrDataProvider dataProvider = null;
            CrPlanningFunctionUsage planningFunctionUsage = null;
            // VerifyDp leaves CurrentValue null when the key names a usable data provider and
            // returns that provider through dataProvider. A non-null result means the key is not
            // such a provider, and it is then looked up as a planning function usage.
            CurrentValue = _dpKey.VerifyDp(out dataProvider);

            // The subscription is made only when a caller exists, and the null check on the field
            // keeps later calculations from adding the handler a second time.
            if (_planningObjectManager == null && LatestCaller != null)
            {
                _planningObjectManager = this.GetModelWbApplication().PlanningObjectManager;
                _planningObjectManager.ModelChangedEvent += ModelChangedEvent;
            }
            if (CurrentValue != null)
            {
                planningFunctionUsage = this.GetModelWbApplication().PlanningObjectManager.GetPlanObject(_dpKey.DpKey) as CrPlanningFunctionUsage;
                if (planningFunctionUsage == null)
                {
                    // Neither a data provider nor a planning function usage matches the key, so
                    // the error value from VerifyDp stays in CurrentValue.
                    SetLastError(CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, _dpKey.DpKey);
                    return;
                }
            }

            var modelWbApplication = GetModelWbApplication();
            
            bics.dataaccess.consumer.selector.ICharacteristic dimension = null;
            if (dataProvider != null)
            {
                // The lookup tries the technical key first and falls back to the dimension's text,
                // so either the technical name or the shown name finds the dimension.
                dimension = dataProvider.CrQueryView.GetCreateResultSetCache().GetDimensionByKey(_dimensionTechnicalName.StringValue) ?? dataProvider.CrQueryView.GetCreateResultSetCache().GetDimensionByText(_dimensionTechnicalName.StringValue);
            }
            else if (planningFunctionUsage != null)
            {
                if (planningFunctionUsage.PlanningObject == null)
                {
                    SetLastError(CrExceptionHelper.ApiErrorNumber.ErrPoNotReady, _dpKey.DpKey);
                    return;
                }
                // A cell reference configured for this dimension takes precedence. The formula
                // returns the resolved address directly and skips the selector lookup and the
                // ValueType assignment at the end.
                var cellReferences = planningFunctionUsage.GetCellReferences();
                if (cellReferences != null && cellReferences.ContainsKey(_dimensionTechnicalName.StringValue))
                {
                    CurrentValue = modelWbApplication.ResolveAddress((cellReferences[_dimensionTechnicalName.StringValue]));
                    return;
                }

                if (planningFunctionUsage.PlanningObject is CrPlanningFunction planningFunction)
                {
                    var selector = planningFunction.BicsPlanningFunction.getSelector();
                    if (selector != null)
                    {
                        //First try to find the Dimension with the given name using the getCharacteristic() method.
                        dimension = selector.getCharacteristic(_dimensionTechnicalName.StringValue);

                        //If the above step fails ,then iterate over the list of dimensions using getCharacteristicsExt() method to find the dimension.
                        if (dimension == null)
                        {
                            var iterator = selector.getCharacteristicsExt().iterator();
                            while (iterator.hasNext())
                            {
                                // The characteristic text is compared with invariant culture,
                                // ignoring case, and the first match wins.
                                var tempCharacteristic = iterator.next() as bics.dataaccess.consumer.selector.ICharacteristic;
                                if (string.Compare(tempCharacteristic.getText(), _dimensionTechnicalName.StringValue, StringComparison.InvariantCultureIgnoreCase) == 0)
                                {
                                    dimension = tempCharacteristic;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // This is also reached when the planning object is not a CrPlanningFunction or has no
            // selector, because dimension then stays null.
            if (dimension == null)
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Dimension", _dimensionTechnicalName.StringValue);
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                return;
            }

            // Property
            if (string.Compare(_propertyName.StringValue, Properties.Dynamic, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                // INPUT_STRING yields the input form of the selection. Any other presentation goes
                // to GetDisplayStringForPresentation with a delegate that returns the selection
                // state's display string, or null when there is no selection state.
                if (effectivePresentation.Equals("INPUT_STRING", StringComparison.CurrentCultureIgnoreCase))
                {
                    CurrentValue = GetInputString(dimension.getSelectionState());
                }
                else
                {
                    CurrentValue = GetDisplayStringForPresentation(dimension, effectivePresentation, () => dimension.getSelectionState()?.getDisplayString(PresentationTypeForDisplayString));
                }
            }
            else if (string.Compare(_propertyName.StringValue, Properties.Effective, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                if (effectivePresentation.Equals("INPUT_STRING", StringComparison.CurrentCultureIgnoreCase))
                {
                    CurrentValue = GetInputString(dimension.getEffectiveSelection());
                }
                else
                {
                    CurrentValue = GetDisplayStringForPresentation(dimension, effectivePresentation, () =>
                    {
                        // Inside the delegate, literal members of the effective selection are
                        // replaced only when the selector's system description calls for it, and
                        // this happens before the display string is built.
                        var componentList = dimension.getEffectiveSelection();
                        if (componentList == null)
                        {
                            return null;
                        }

                        var desc = dimension.getSelector()?.getSystemDescription();
                        if (IsCheckForLiteralsNeeded(desc))
                        {
                            CheckAndReplaceLiteralMembers(componentList);
                        }

                        return componentList.getDisplayString(PresentationTypeForDisplayString);
                    });

                    CrMemberBasedCondition memberBasedCondition = null;

                    // Member-based conditions are read only when the dimension is a query view
                    // characteristic; otherwise memberBasedCondition stays null and the display
                    // string is kept as is.
                    if (dimension is IQvCharacteristic characteristic)
                    {
                        memberBasedCondition = CrMemberBasedCondition.TransferFromBICS(dataProvider.CrQueryView, characteristic);
                    }

                    //Append Member based conditions on the Dimension ensuring it does not break any existing behavior.
                    if (memberBasedCondition != null
                        && memberBasedCondition.Rules.Count > 0)
                    {
                        // Each rule is appended after a "; " separator. When the display string
                        // was null or empty, the leading separator is removed, so rules A and B
                        // give "A; B", while a display string X gives "X; A; B".
                        string value = CurrentValue == null ? ("") : ((string)CurrentValue);
                        StringBuilder cellValueBuilder = new StringBuilder(value);
                        foreach (var rule in memberBasedCondition.Rules)
                        {
                            cellValueBuilder.Append("; ");
                            cellValueBuilder.Append(rule.GetDisplayString());
                        }
                        value = cellValueBuilder.ToString();
                        if (value.StartsWith("; "))
                        {
                            value = value.Substring(2);
                        }
                        CurrentValue = value;
                    }
                }
            }
            else if (string.Compare(_propertyName.StringValue, Properties.Static, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                if (effectivePresentation.Equals("INPUT_STRING", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Static uses getSelectionSpace, in the same two forms as the Dynamic branch.
                    CurrentValue = GetInputString(dimension.getSelectionSpace());
                }
                else
                {
                    CurrentValue = GetDisplayStringForPresentation(dimension, effectivePresentation, () => dimension.getSelectionSpace()?.getDisplayString(PresentationTypeForDisplayString));
                }
            }
            // Every path that reaches here marks the value as a string. This includes a property
            // name that matches none of the three branches, which leaves CurrentValue as it was
            // set above.
            ValueType = CreValueType.String;
        }

        /// <summary>
        /// Detaches the handler before the base release, so a released formula no longer reacts to
        /// model changes. Because the field becomes null, a later calculation with a caller would
        /// subscribe again.
        /// </summary>
        public override void Release()
        {
            if (_planningObjectManager != null)
            {
                _planningObjectManager.ModelChangedEvent -= ModelChangedEvent;
                _planningObjectManager = null;
            }
            base.Release();
        }

        /// <summary>
        /// Returns null when there is no component list. With no latest caller and the
        /// InputStringAsArray presentation, it returns an array holding the input string of each
        /// component, cast to IInputEnabled; otherwise it returns the list's single combined input
        /// string.
        /// </summary>
        private object GetInputString(IComponentList componentList)
        {
            if (componentList == null)
            {
                return null;
            }
            else if (GetLatestCaller() == null && _presentation.StringValue.Equals(InputStringAsArray, System.StringComparison.CurrentCultureIgnoreCase))
            {
                int size = componentList.size();
                string[] values = new string[size];
                for (int i = 0; i < size; i++)
                {
                    values[i] = ((dramevel.ip.bi.@base.application.@base.IInputEnabled)componentList.get(i)).getInputString();
                }
                return values;
            }
            else
            {
                return componentList.getInputString();
            }
        }

        private void ModelChangedEvent(CoEventArgs eventArgs)
        {
            // The cases are tested in order and the first matching pattern handles the event. Each
            // case compares the event's object with this formula's key and calls
            // FireResultSetChangedEvent on a match.
            switch (eventArgs)
            {
                case CrPlanningObjectManager.EventArgs myEventArgs:
                    {
                        if (myEventArgs.PlanObject is CrPlanningFunctionUsage)
                        {
                            // string.Equals here is ordinal and case-sensitive, unlike the
                            // case-insensitive dimension lookup in CalculateValue.
                            if (_dpKey.DpKey.Equals(myEventArgs.PlanObject.Key.StringValue))
                            {
                                FireResultSetChangedEvent();
                            }
                        }
                        break;
                    }
                case CrPlanningFunction.EventArgs planningFunctionEvent when planningFunctionEvent.Type == CrPlanningFunction.EventType.TYPE_CHANGED_DATA:
                    {
                        var planningFunction = planningFunctionEvent.PlanningFunction;
                        if (planningFunction?.PlanningFunctionUsage != null
                            && _dpKey.DpKey.Equals(planningFunction.PlanningFunctionUsage.Key.StringValue))
                        {
                            FireResultSetChangedEvent();
                        }
                        break;
                    }
                case CrPlanningFunctionUsage.EventArgsFunctionUsage functionUsageEvent when functionUsageEvent.Type == CrPlanningFunctionUsage.EventTypeFunctionUsage.ValueOfReferencedCellChanged:
                    {
                        var planningFunctionUsage = functionUsageEvent.PlanningFunctionUsage;
                        if (planningFunctionUsage == null)
                        {
                            break;
                        }

                        var dimensionTechnicalName = functionUsageEvent.DimensionName;

                        // The dimension name must also match exactly (== on strings is ordinal),
                        // so a change to the cell referenced by another dimension of the same
                        // usage is ignored.
                        if (_dpKey.DpKey.Equals(planningFunctionUsage.Key.StringValue)
                            && dimensionTechnicalName == _dimensionTechnicalName.StringValue)
                        {
                            FireResultSetChangedEvent();
                        }
                        break;
                    }
                case CoPropertyBase.EventArgs propertyBaseEvent:
                    {
                        var propertyName = propertyBaseEvent.Property.Name;
                        switch (propertyName)
                        {
                            case "Key":
                                // The event fires when the old key was this formula's key and also
                                // when the new key becomes it, so renaming a key away from or onto
                                // this formula's key refreshes it.
                                if (propertyBaseEvent.OldValue.Equals(_dpKey.DpKey)
                                    || propertyBaseEvent.Property.Value.Equals(_dpKey.DpKey))
                                {
                                    FireResultSetChangedEvent();
                                }
                                break;
                            case "PropertyPlanConfigEntry":
                                // The characteristic name comes from the new entry and is used to
                                // test both the old and the new entry. Each matching cell-type
                                // entry fires once, so a single change can fire twice.
                                CrPlanningConfigEntry config = (CrPlanningConfigEntry)propertyBaseEvent.Property.Value;
                                if (config.PlanningObjectUsage.Key.StringValue == _dpKey.DpKey)
                                {
                                    string characteristicName = null;
                                    if (config.Characteristic != null)
                                    {
                                        characteristicName = config.Characteristic.getName();
                                    }
                                    if (propertyBaseEvent.OldValue is CrPlanningConfigEntry)
                                    {
                                        config = (CrPlanningConfigEntry)propertyBaseEvent.OldValue;
                                        if (config.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Cell
                                            && characteristicName == _dimensionTechnicalName.StringValue)
                                        {
                                            // to get the old value of the formula apply when the cell address is removed from the user-friendly filter formulas
                                            FireResultSetChangedEvent();
                                        }
                                    }
                                    if (propertyBaseEvent.Property?.Value is CrPlanningConfigEntry)
                                    {
                                        config = (CrPlanningConfigEntry)propertyBaseEvent.Property.Value;
                                        if (config.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Cell
                                            && characteristicName == _dimensionTechnicalName.StringValue)
                                        {
                                            FireResultSetChangedEvent();
                                        }
                                    }
                                }
                                break;
                        }
                        break;
                    }
            }
        }        
    }
}

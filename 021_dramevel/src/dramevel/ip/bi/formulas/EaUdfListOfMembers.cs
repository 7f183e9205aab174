/*
 * Computes an array formula that lists the members of one characteristic. Depending on the source
 * parameter, the characteristic comes from a data provider's query view, a planning function's
 * selector, a query prompt variable or a planning object's input variable. CalculateValue checks
 * the source type, resolves the provider or planning object, checks the other parameters and finds
 * the characteristic. For the master data source it switches the member access mode for the fetch
 * and then restores it. It fetches members with an optional search and limit and writes them as a
 * three-row string array. Failures go through SetLastError, often with a 1x1 #VALUE!. On the first
 * calculation that has a caller it subscribes to model change events, and Release unsubscribes.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.pioneer.common.models;

namespace dramevel.ip.bi.formulas
{
    [Serializable]
    public class EaUdfListOfMembers : EaUdfBase
    {
        /// <summary>
        /// These source strings are compared case-insensitively with the source parameter. Key and
        /// Text are compared with the filter-by parameter, and All with the data source key.
        /// </summary>
        private const string Variable = "PROMPT";
        private const string Filter = "FILTER";
        private const string FilterMasterdata = "FILTER_MASTERDATA";
        private const string PlanParameter = "PLAN_PARAMETER";
        private const string Key = "KEY";
        private const string Text = "TEXT";
        private const string All = "ALL";

        /// <summary>
        /// Resolves and verifies the data provider for the key. It is told its owning formula in
        /// the constructor.
        /// </summary>
        private EaDataProviderParameter _dpKey;
        private EaStringParameter _selectorType;
        private EaStringParameter _name;
        private EaStringParameter _filter;
        private EaStringParameter _filterBy;
        private EaStringParameter _count;
        /// <summary>
        /// Non-null once this formula has subscribed to the planning object manager's change event.
        /// Release uses it to unsubscribe.
        /// </summary>
        private CrPlanningObjectManager _planningObjectManager;
        /// <summary>
        /// Set when the data provider manager's change event has been subscribed for a prompt over
        /// data source All.
        /// </summary>
        private bool _modelChangedEventRegistered;

        /// <summary>
        /// The parameter objects are created before InitParameters so that their setters have
        /// targets. IsFormulaArray marks the result as an array.
        /// </summary>
        public EaUdfListOfMembers(string dpKey, string selectorType, string name, string filter, string filterBy, string count)
            : base(EaUdfBase.FormulaNames.SAPListOfMembers)
        {
            IsFormulaArray = true;
            _dpKey = new EaDataProviderParameter();
            _dpKey.SetUdfFunc(this);
            _selectorType = new EaStringParameter();
            _name = new EaStringParameter();
            _filter = new EaStringParameter();
            _filterBy = new EaStringParameter();
            _count = new EaStringParameter();
            _planningObjectManager = null;
            InitParameters(dpKey, selectorType, name, filter, filterBy, count);
        }

        private void InitParameters(string dpKey, string selectorType, string name, string filter, string filterBy, string count)
        {
            _dpKey.DpKey = dpKey;
            _selectorType.StringValue = selectorType;
            _name.StringValue = name;
            _filter.StringValue = filter;
            _filterBy.StringValue = filterBy;
            _count.StringValue = count;
        }

        #region Calculation Methods

        /// <summary>
        /// Equal only to another instance whose six parameter objects, from data source through
        /// count, each compare equal. Subscription state is not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool eaEquals = true;
            EaUdfListOfMembers value;

            value = obj as EaUdfListOfMembers;
            if (value != null)
            {
                if (_dpKey == null && value._dpKey != null)
                {
                    eaEquals = false;
                }
                else if (!_dpKey.Equals(value._dpKey))
                {
                    eaEquals = false;
                }

                if (_selectorType == null && value._selectorType != null)
                {
                    eaEquals = false;
                }
                else if (!_selectorType.Equals(value._selectorType))
                {
                    eaEquals = false;
                }

                if (_name == null && value._name != null)
                {
                    eaEquals = false;
                }
                else if (!_name.Equals(value._name))
                {
                    eaEquals = false;
                }

                if (_filter == null && value._filter != null)
                {
                    eaEquals = false;
                }
                else if (!_filter.Equals(value._filter))
                {
                    eaEquals = false;
                }

                if (_filterBy == null && value._filterBy != null)
                {
                    eaEquals = false;
                }
                else if (!_filterBy.Equals(value._filterBy))
                {
                    eaEquals = false;
                }

                if (_count == null && value._count != null)
                {
                    eaEquals = false;
                }
                else if (!_count.Equals(value._count))
                {
                    eaEquals = false;
                }
            }
            else
            {
                eaEquals = false;
            }

            return eaEquals;
        }

        /// <summary>
        /// Hashes only the formula name, so any difference between parameters is left to Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return FormulaName.GetHashCode();
        }

        public override void CalculateValue()
        {
            // An unknown or empty source type yields #VALUE! in a 1x1 range before any lookup is
            // made.
            if (!EvaluateSelectorType())
            {
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);

                ResultSize = new System.Drawing.Size(1, 1);
                return;
            }

            InitValue();

            ICrDataProvider crDataProvider = null;
            CrPlanningObjectUsage planningObjectUsage = null;
            EaModelWbApplication modelApplication;
            ICrCharacteristic crCharacteristic = null;

            modelApplication = GetModelWbApplication();

            // A prompt over data source All resolves no provider or planning object. It only
            // subscribes to provider-manager changes, once, and only when there is a caller.
            if (_selectorType.StringValue.Equals(Variable, StringComparison.InvariantCultureIgnoreCase) && string.Compare(_dpKey.DpKey, All, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                if (!_modelChangedEventRegistered && LatestCaller != null)
                {
                    modelApplication.DataProviderManager.ModelChangedEvent += ModelChangedEvent;
                    _modelChangedEventRegistered = true;
                }
            }
            else if (_selectorType.StringValue.Equals(PlanParameter, StringComparison.InvariantCultureIgnoreCase))
            {
                // A planning parameter is looked up by the data source key as a planning object.
                planningObjectUsage = modelApplication.PlanningObjectManager.GetPlanObject(_dpKey.DpKey);
            }
            else
            {
                // Filter sources verify the data provider, which also sets CurrentValue. The
                // planning object is looked up only if that value is non-null.
                CurrentValue = _dpKey.VerifyDp(out crDataProvider);
                if (CurrentValue != null)
                {
                    planningObjectUsage = modelApplication.PlanningObjectManager.GetPlanObject(_dpKey.DpKey);
                }
            }

            // Apart from a prompt over data source "ALL", any branch that leaves neither a provider
            // nor a planning object ends with an error and no array.
            if (crDataProvider == null && planningObjectUsage == null && !(_selectorType.StringValue.Equals(Variable, StringComparison.InvariantCultureIgnoreCase) && string.Compare(_dpKey.DpKey, All, StringComparison.InvariantCultureIgnoreCase) == 0))
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.PlanningObjectNotFound, _dpKey.DpKey);
                return;
            }

            // The planning object exists but its object is not loaded yet.
            if (planningObjectUsage != null && planningObjectUsage.PlanningObject == null)
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrPoNotReady, _dpKey.DpKey);
                return;
            }

            // Missing data source or name, or a filter-by other than KEY or TEXT, gives #VALUE! in
            // a 1x1 range.
            if (!EvaluateParameters())
            {
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);

                ResultSize = new System.Drawing.Size(1, 1);
                return;
            }

            // Subscribes once, and only when there is a caller. The stored manager doubles as the
            // subscribed flag.
            if (_planningObjectManager == null && LatestCaller != null)
            {
                _planningObjectManager = modelApplication.PlanningObjectManager;
                _planningObjectManager.ModelChangedEvent += ModelChangedEvent;
            }

            // Both variable sources search for the name first as the technical name, then as the
            // text, case-sensitively. The loop resets the candidate to null after each miss, so it
            // is non-null only when a break found a match.
            if (_selectorType.StringValue.Equals(Variable, StringComparison.InvariantCultureIgnoreCase) || _selectorType.StringValue.Equals(PlanParameter, StringComparison.InvariantCultureIgnoreCase))
            {
                bool variableFound = false;
                ICharacteristicMemberVariable characteristicVariable = null;

                if (_selectorType.StringValue.Equals(Variable, StringComparison.InvariantCultureIgnoreCase))
                {
                    CrVariable variable = null;

                    // In merged runtime all variables are searched; otherwise only those of the
                    // given data source.
                    var variables = modelApplication.VariableContainer.MergedRuntime ? modelApplication.VariableContainer.GetVariables(false) : modelApplication.VariableContainer.GetVariables(_dpKey.DpKey);

                    foreach (CrVariable variableIt in variables)
                    {
                        variable = variableIt;

                        if (variable.Variable.getTechnicalName().Equals(_name.StringValue))
                        {
                            break;
                        }
                        else if (variable.Variable.getText().Equals(_name.StringValue))
                        {
                            break;
                        }

                        variable = null;
                    }

                    // A variable can be found but not be a characteristic member variable. Then no
                    // characteristic is built, and the call later fails with ErrInvalidParam
                    // without a #VALUE!.
                    if (variable != null)
                    {
                        variableFound = true;
                        if (variable.IsCharacteristicMemberVariable)
                        {
                            characteristicVariable = variable.CharacteristicMemberVariable;
                        }
                    }
                }
                else if (_selectorType.StringValue.Equals(PlanParameter, StringComparison.InvariantCultureIgnoreCase))
                {
                    // Planning parameters search the planning object's input variables.
                    if (planningObjectUsage != null && planningObjectUsage.PlanningObject != null)
                    {
                        IVariable variable = null;

                        foreach (IVariable definedVariable in planningObjectUsage.PlanningObject.InputVariables)
                        {
                            variable = definedVariable;

                            if (variable.getTechnicalName().Equals(_name.StringValue))
                            {
                                break;
                            }
                            else if (variable.getText().Equals(_name.StringValue))
                            {
                                break;
                            }

                            variable = null;
                        }

                        if (variable != null)
                        {
                            variableFound = true;
                            if (variable is ICharacteristicMemberVariable)
                            {
                                characteristicVariable = (ICharacteristicMemberVariable)variable;
                            }
                        }
                    }
                }


                // The error names the missing name when one was given. Either way the cell shows
                // #VALUE!.
                if (!variableFound)
                {
                    if (string.IsNullOrEmpty(_name.StringValue))
                    {
                        SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Name");
                    }
                    else
                    {
                        SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Name", _name.StringValue);
                    }
                    
                    CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);

                    ResultSize = new System.Drawing.Size(1, 1);
                    return;
                }

                // Wraps the variable's characteristic so that later steps see the same type as the
                // query view path.
                if (characteristicVariable != null)
                {
                    crCharacteristic = new CrCharacteristic();
                    crCharacteristic.BicsObject = characteristicVariable.getCharacteristic();
                }
            }
            else
            {
                // Filter sources take the characteristic by name from the query view. Without a
                // provider, they ask the selector of a planning function; the null-conditional
                // call covers a function with no selector.
                if (crDataProvider != null && crDataProvider.CrQueryView != null)
                {
                    crCharacteristic = crDataProvider.CrQueryView.GetCharacteristic(_name.StringValue);
                }
                else
                {
                    CrPlanningFunctionUsage planningFunction = planningObjectUsage as CrPlanningFunctionUsage;
                    if (planningFunction != null && planningFunction.PlanningObject != null)
                    {
                        CrPlanningFunction function = planningFunction.PlanningObject as CrPlanningFunction;
                        if (function != null)
                        {
                            ICharacteristic bicsCharacteristic = function.BicsPlanningFunction.getSelector()?.getCharacteristic(_name.StringValue);
                            if (bicsCharacteristic != null)
                            {
                                crCharacteristic = new CrCharacteristic();
                                crCharacteristic.BicsObject = bicsCharacteristic;
                            }
                        }
                    }
                }
            }

            // Only the error is set here; CurrentValue keeps what earlier steps left.
            if (crCharacteristic == null)
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam);
                return;
            }

            // Members cannot be listed when the characteristic has no selection state or uses an
            // active hierarchy, so the cell shows #N/A.
            if ((!crCharacteristic.Characteristic.supportsSelectionState()) || (crCharacteristic.Characteristic.isHierarchyAssigned() && crCharacteristic.Characteristic.getHierarchy().isActive()))
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam);
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);

                ResultSize = new System.Drawing.Size(1, 1);
                return;
            }

            #region set member access mode

            // For the master data source, the current access mode is saved and the MASTER_DATA
            // mode, if one exists, is applied for the fetch. The saved mode is put back after the
            // fetch.
            IMemberAccessMode defaultProviderMode = null;
            if (_selectorType.StringValue.Equals(FilterMasterdata, StringComparison.InvariantCultureIgnoreCase))
            {
                defaultProviderMode = crCharacteristic.Characteristic.getMemberAccessMode();
                IMemberAccessMode masterDataMode = (IMemberAccessMode)crCharacteristic.Characteristic.getMemberAccessModes().get("MASTER_DATA");
                if (masterDataMode != null && !crCharacteristic.Characteristic.getMemberAccessMode().getName().Equals(masterDataMode.getName()))
                {
                    crCharacteristic.Characteristic.setMemberAccessMode(masterDataMode);
                }

            }

            #endregion

            // An empty count or one that does not parse gives -1. Only a positive count limits the
            // fetch: "25" sets a limit of 25, while "0" or "abc" leave it unlimited.
            int count = -1;
            if (!string.IsNullOrEmpty(_count.StringValue))
            {
                if (!Int32.TryParse(_count.StringValue, out count))
                {
                    count = -1;
                }
            }

            #region get member list

            List<ICrSelectorMember> memberList = null;
            ICrSelectorCharacteristic selectorCharac = CrSelectorModelFactory.CreateSelectorCharacteristic(crCharacteristic);
            if (count > 0)
            {
                selectorCharac.FetchMemberLimit = count;
            }

            // The display mode is forced to Key for the fetch and restored after the array is
            // built.
            CrSelectorTextKeyDisplayMode textKeyDisplayMode = selectorCharac.TextKeyDisplayMode;
            selectorCharac.TextKeyDisplayMode = CrSelectorTextKeyDisplayMode.Key;

            if (string.IsNullOrEmpty(_filter.StringValue))
            {
                memberList = selectorCharac.GetMemberList();
            }
            else
            {
                // With filter-by TEXT the search runs on descriptions in text presentation.
                // Anything else, including empty or KEY, searches names in key presentation. The
                // second argument tells the fetch whether a limit is set.
                Presentation presentation = (string.Equals(_filterBy.StringValue, Text, StringComparison.InvariantCultureIgnoreCase) ? Presentation.TEXT : Presentation.KEY);
                CrSearchArguments searchArgs = new CrSearchArguments()
                {
                    SearchString = _filter.StringValue,
                    SearchPresentation = presentation,
                    SearchIn = presentation.isKeyPresentation() ? SearchProperty.Name : SearchProperty.Description
                };

                memberList = selectorCharac.GetMemberList(searchArgs, count > 0);
            }

            // Puts back the access mode saved for the master data source if the fetch left a
            // different one.
            if (defaultProviderMode != null && !crCharacteristic.Characteristic.getMemberAccessMode().getName().Equals(defaultProviderMode.getName()))
            {
                crCharacteristic.Characteristic.setMemberAccessMode(defaultProviderMode);
            }

            if (memberList.Count > 0)
            {
                // Row 0 holds the key without compounding, row 1 the caption and row 2 the
                // compounded key, one column per member. For example, 4 members give string[3,4]
                // and a ResultSize of (3, 4).
                string[,] values = new string[3, memberList.Count];
                int column = 0;

                // Planning and prompt sources have no provider, so a null query view is passed to
                // the HANA check.
                bool isHanaDataSource = CrResultSetCache.IsHanaDataSource(crDataProvider != null ? crDataProvider.CrQueryView : null);

                foreach (ICrSelectorMember member in memberList)
                {
                    values[0, column] = CrResultSetCache.GetMemberKey(member.Member.CharacteristicMember, Presentation.DISPLAY_KEY_NOT_COMPOUND, isHanaDataSource);
                    values[1, column] = member.Caption;
                    values[2, column] = CrResultSetCache.GetMemberKey(member.Member.CharacteristicMember, Presentation.DISPLAY_KEY, isHanaDataSource);

                    column++;
                }

                CurrentValue = values;
                ValueType = CreValueType.Array;

                ResultSize = new System.Drawing.Size(3, memberList.Count);
            }
            else
            {
                // An empty member list gives no array, only the reset value.
                InitValue();
            }

            selectorCharac.TextKeyDisplayMode = textKeyDisplayMode;

            #endregion
        }

        /// <summary>
        /// Removes both subscriptions and clears their markers before the base release. A later
        /// calculation can subscribe again.
        /// </summary>
        public override void Release()
        {
            if (_planningObjectManager != null)
            {
                _planningObjectManager.ModelChangedEvent -= ModelChangedEvent;
                _planningObjectManager = null;
            }

            if (_modelChangedEventRegistered)
            {
                (GetModelWbApplication().DataProviderManager).ModelChangedEvent -= ModelChangedEvent;
            }

            _modelChangedEventRegistered = false;

            base.Release();
        }

        /// <summary>
        /// A planning object manager change counts only for a planning function whose key equals
        /// the data source key. A property change counts only for "Key" when its old or new value
        /// equals the data source key. Any data provider event refreshes the result; all other
        /// events are ignored.
        /// </summary>
        private void ModelChangedEvent(CoEventArgs eventArgs)
        {
            if (eventArgs != null)
            {
                CrPlanningObjectManager.EventArgs planningObjectManagerEventArgs = eventArgs as CrPlanningObjectManager.EventArgs;
                if (planningObjectManagerEventArgs != null)
                {
                    CrPlanningObjectUsage planningObject = planningObjectManagerEventArgs.PlanObject;
                    if (planningObject is CrPlanningFunctionUsage)
                    {
                        if (_dpKey.DpKey.Equals(planningObject.Key.StringValue))
                        {
                            FireResultSetChangedEvent();
                        }
                    }
                }
                else
                {
                    CoPropertyBase.EventArgs eventArgsBase = eventArgs as CoPropertyBase.EventArgs;
                    if (eventArgsBase != null)
                    {
                        if (eventArgsBase.Property.Name == "Key" && (eventArgsBase.OldValue.Equals(_dpKey.DpKey) || eventArgsBase.Property.Value.Equals(_dpKey.DpKey)))
                        {
                            FireResultSetChangedEvent();
                        }
                    }
                    else if (eventArgs is CrDataProviderEventArgs)
                    {
                        FireResultSetChangedEvent();
                    }
                }
            }
        }
        #endregion

        #region Evaluate Parameters

        /// <summary>
        /// An empty source is reported as a missing "Source". One of the four known types is
        /// accepted case-insensitively, and anything else is reported with the offending value.
        /// </summary>
        private bool EvaluateSelectorType()
        {
            bool isTypeOk = false;

            if (string.IsNullOrEmpty(_selectorType.StringValue))
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Source");
                return false;
            }

            if (_selectorType.StringValue.Equals(Variable, StringComparison.InvariantCultureIgnoreCase)
                || _selectorType.StringValue.Equals(Filter, StringComparison.InvariantCultureIgnoreCase)
                || _selectorType.StringValue.Equals(FilterMasterdata, StringComparison.InvariantCultureIgnoreCase)
                )
            {
                isTypeOk = true;
            }
            else if (_selectorType.StringValue.Equals(PlanParameter, StringComparison.InvariantCultureIgnoreCase))
            {
                isTypeOk = true;
            }
            else
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Source", _selectorType.StringValue);
            }

            return isTypeOk;
        }

        /// <summary>
        /// Data source and name are required and filter-by must be empty, KEY or TEXT. The filter
        /// and count are not checked here; a bad count simply means no limit.
        /// </summary>
        private bool EvaluateParameters()
        {
            if (string.IsNullOrEmpty(_dpKey.DpKey))
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Data Source");
                return false;
            }

            if (string.IsNullOrEmpty(_name.StringValue))
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Name");
                return false;
            }

            if (string.IsNullOrEmpty(_filterBy.StringValue))
            {
                return true;
            }

            if (_filterBy.StringValue.Equals(Key, StringComparison.InvariantCultureIgnoreCase)
                || _filterBy.StringValue.Equals(Text, StringComparison.InvariantCultureIgnoreCase)
               )
            {
                return true;
            }

            SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Search in", _filterBy.StringValue);
            return false;
        }

        #endregion
    }
}

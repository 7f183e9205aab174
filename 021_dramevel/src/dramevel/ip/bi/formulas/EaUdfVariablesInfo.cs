/*
 * Implements four Excel worksheet functions as subclasses of EaUdfBase, each computing its result
 * in CalculateValue and reporting failures through SetLastError plus an Excel error value.
 * EaUdfGetBWVariableInfo finds a BW variable by technical name or text, either in one data
 * provider or in the merged variable container, and returns a chosen property of it.
 * EaUdfGetSourceInfo and EaUdfGetWorkbookInfo parse a property name into a CreInfoFieldType and
 * read it from a data provider or from the workbook application. EaUdfGetDynMessages returns the
 * session's display messages as one row. The variable and workbook functions subscribe to change
 * events on their first cell calculation, so that the cell can be recalculated, and Release
 * removes those handlers.
 */
using System;
using System.Drawing;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;


namespace dramevel.ip.bi.formulas
{
    /// <summary>
    /// Worksheet function that returns one property of a BW variable; the variable is chosen by
    /// data provider key and by variable name, and the property by name, which defaults to Value.
    /// </summary>
    [Serializable]
    public class EaUdfGetBWVariableInfo : EaUdfBase
    {
        /// <summary>
        /// Property names accepted by CalculateValue, all compared case-insensitively;
        /// InputStringAsArray is handled as well but is not declared here.
        /// </summary>
        public static class PropertiesConst
        {
            internal const String Value = "Value";
            internal const String ValueAsKey = "ValueAsKey";
            internal const String ValueAsText = "ValueAsText";
            internal const String InputString = "INPUT_STRING";
            internal const String Description = "Description";
            internal const String TechnicalName = "TechnicalName";
            internal const String IsInputEnabled = "IsInputEnabled";
            internal const String IsMandatory = "IsMandatory";
            internal const String BaseInfoObject = "BaseInfoObject";
        }

        /// <summary>
        /// Data provider key; an empty key or "ALL" selects the merged variable container instead
        /// of a single provider.
        /// </summary>
        private EaDataProviderParameter _dpKey;
        private EaStringParameter _varName;
        private EaStringParameter _propertyName;
        /// <summary>
        /// Tracks whether ModelChangedEvent has a handler from this instance, so that
        /// CalculateValue adds it only once and Release removes it only if it was added.
        /// </summary>
        private bool _eventRegistered = false;

        public EaUdfGetBWVariableInfo(String dpKey, String varName, String propertyName) : base(FormulaNames.SAPGetVariable)
        {
            _dpKey = new EaDataProviderParameter();
            // Links the parameter back to this function, which VerifyDp in CalculateValue then
            // uses to resolve the provider.
            _dpKey.SetUdfFunc(this);
            _varName = new EaStringParameter();
            _propertyName = new EaStringParameter();
            InitParameters(dpKey, varName, propertyName);
        }

        private void InitParameters(String dpKey, String varName, String propertyName)
        {
            // A null or empty property name becomes "Value", so an omitted third argument returns
            // the variable's display string.
            if (String.IsNullOrEmpty(propertyName))
            {
                propertyName = PropertiesConst.Value;
            }
            _dpKey.DpKey = dpKey;
            _varName.StringValue = varName;
            _propertyName.StringValue = propertyName;
        }

        /// <summary>
        /// Two instances are equal when the provider key, variable name and property name
        /// parameters are all equal; any object of another type compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            System.Boolean retVal = true;
            EaUdfGetBWVariableInfo tmp = obj as EaUdfGetBWVariableInfo;
            if (tmp != null)
            {
                if (_dpKey == null && tmp._dpKey != null)
                {
                    retVal = false;
                }
                else if (!_dpKey.Equals(tmp._dpKey))
                {
                    retVal = false;
                }
                if (_varName == null && tmp._varName != null)
                {
                    retVal = false;
                }
                else if (!_varName.Equals(tmp._varName))
                {
                    retVal = false;
                }
                if (_propertyName == null && tmp._propertyName != null)
                {
                    retVal = false;
                }
                else if (!_propertyName.Equals(tmp._propertyName))
                {
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// The hash depends only on the formula name, so every instance of this class hashes alike
        /// and Equals does the real comparison.
        /// </summary>
        public override int GetHashCode()
        {
            return FormulaName.GetHashCode();
        }

        public override void CalculateValue()
        {
            InitValue();
            EaModelWbApplication modelApplication = this.GetModelWbApplication();
            // The variable name is checked before any provider work, so a missing name never
            // touches the application state.
            if (String.IsNullOrEmpty(_varName.StringValue))
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Variable Name");
                return;
            }

            java.util.List variables = null;
            // A null, empty or "ALL" key (in any case) reads the variables of the merged variable
            // container, which only exists when variables are merged at runtime.
            if (String.IsNullOrEmpty(_dpKey.DpKey) || String.Compare(_dpKey.DpKey, "ALL", System.StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                if (!modelApplication.VariableContainer.MergedRuntime)
                {
                    // Without a merged runtime an ALL lookup has no container to search, so the
                    // cell gets #VALUE! with a 1x1 result size.
                    SetLastError((CrExceptionHelper.ApiErrorNumber)33);
                    CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                    this.ResultSize = new Size(1, 1);
                    return;
                }
                IVariableProcessor varProcessor = (IVariableProcessor)modelApplication.VariableContainer.VariableContainer;
                variables = varProcessor?.getVariables();

                // The handler is added only when a calling cell exists and only once, so a
                // provider model change fires a result-set change and recalculates this cell.
                if (!_eventRegistered && LatestCaller != null)
                {
                    modelApplication.DataProviderManager.ModelChangedEvent += DataProviderManager_ModelChangedEvent;
                    _eventRegistered = true;
                }
            }
            else
            {
                ICrDataProvider dp = null;
                // During this callback the lookup skips the strict VerifyDp check and fetches the
                // provider directly; CurrentValue is cleared so the error check below passes, or
                // is #VALUE! when no provider has the key, as VerifyDp gives then.
                if (modelApplication.CallbackRunning == "BeforeFirstPromptsDisplay")
                {
                    dp = GetModelWbApplication().DataProviderManager.GetDataProvider(_dpKey.DpKey);
                    CurrentValue = dp == null ? new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue) : null;
                }
                else
                {
                    // All other cases, use the DP strict verification function
                    CurrentValue = _dpKey.VerifyDp(out dp);
                }
                // CurrentValue is non-null only when the provider check failed, and it then holds
                // the error value that the cell shows.
                if (CurrentValue != null)
                {
                    SetLastError(CrExceptionHelper.ApiErrorNumber.ErrNoResultAvailable, _dpKey.DpKey);
                    return;
                }

                // Even for a named provider, a merged runtime reads the shared container;
                // otherwise the provider's own query view is used, and only if it has variables,
                // else the list stays null.
                if (modelApplication.VariableContainer.MergedRuntime)
                {
                    variables = ((IVariableProcessor)modelApplication.VariableContainer.VariableContainer).getVariables();
                }
                else if (dp.CrQueryView.QueryView.hasVariables())
                {
                    variables = dp.CrQueryView.QueryView.getVariableProcessor().getVariables();
                }
            }
            // Takes the first variable whose technical name or text equals the name exactly
            // (case-sensitive); if nothing matches, the variable is reset to null so that the
            // not-found branch runs.
            IVariable variable = null;
            if (variables != null)
            {
                for (int i = 0; i < variables.size(); i++)
                {
                    variable = (IVariable)variables.get(i);
                    if (variable.getTechnicalName().Equals(_varName.StringValue) ||
                        variable.getText().Equals(_varName.StringValue))
                    {
                        break;
                    }
                    variable = null;
                }
            }
            if (variable != null)
            {
                if ((variable.hasVariableSubType()) && (VariableSubType.HIERARCHY_NODE.Equals(variable.getVariableSubType())))
                {
                    //get the display string before any further check as when the hierarchy version is changed, the name of this variable is changed
                    String displayString = variable.getDisplayString();
                }
                // Dispatches on the property name with case-insensitive comparisons, and each
                // matched branch sets CurrentValue from the variable.
                if (String.Compare(PropertiesConst.Value, _propertyName.StringValue, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    CurrentValue = variable.getDisplayString();
                    return;
                }
                else if (String.Compare(PropertiesConst.ValueAsKey, _propertyName.StringValue, StringComparison.InvariantCultureIgnoreCase) == 0 ||
                         String.Compare(PropertiesConst.InputString, _propertyName.StringValue, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    CurrentValue = variable.getInputString();
                    return;
                }
                else if (String.Compare(PropertiesConst.ValueAsText, _propertyName.StringValue, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    // The characteristic is null when the variable is not a characteristic member
                    // variable, either directly or wrapped in a processor variable; the object and
                    // display-string cases below then apply.
                    ICharacteristic characteristic = this.GetCharacteristicMemberVariable(variable)?.getCharacteristic();
                    if (characteristic != null)
                    {
                        // The provider is looked up again by key, so for ALL or an unknown key the
                        // service description is null.
                        IServiceResourceDescription serviceResource = this.GetModelWbApplication().DataProviderManager.GetDataProvider(_dpKey.DpKey)?.CrQueryView.QueryView.getSystemDescription();
                        if (IsCheckForLiteralsNeeded(serviceResource))
                        {
                            ICharacteristicMemberVariable cmVariable = variable as ICharacteristicMemberVariable;
                            if (cmVariable != null)
                            {
                                IComponent component = cmVariable.getSelection();
                                this.CheckAndReplaceLiteralMembers(component);
                            }
                        }
                        // The display string is given as a delegate, so it is read only if the
                        // helper calls it for the fallback.
                        CurrentValue = GetDisplayStringForPresentation(characteristic, "Text",
                            new GetDisplayString(() => { return variable.getDisplayString(); }));
                        return;
                    }
                    //ValueAsText for Object variable type will return text or input string if no text
                    else if (variable.getVariableType().Equals(VariableType.OBJECT))
                    {
                        IObjectVariable objectVariable = variable as IObjectVariable;
                        if (objectVariable != null)
                        {
                            CurrentValue = objectVariable.getObject()?.getText() ?? variable.getInputString();
                            return;
                        }
                    }
                    //Fallback Scenario : Display String
                    CurrentValue = variable.getDisplayString();
                    return;
                }
                else if (GetLatestCaller() == null && String.Compare(InputStringAsArray, _propertyName.StringValue, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    string inputString = null;
                    if (variable.getVariableType().Equals(Variable.Type.INFO_OBJECT_MEMBER))
                    {
                        // handle intervals and bracketed descriptions
                        IComponent members = this.GetCharacteristicMemberVariable(variable)?.getSelection();
                        if (members != null)
                        {
                            if (members.isSingleMemberSelection())
                            {
                                inputString = members.getSingleMember().getInputStringForSelection();
                            }
                            else
                            {  
                                // A selection with more than one member is read as a component
                                // list, one input string per component; inputString stays null, so
                                // the empty check below returns and keeps this array.
                                CurrentValue = GetInputStringAsArray((IComponentList)members);
                            }  
                        }
                    }
                    else
                    {
                        // handle variables other than characteristic variables and also the ones that does not require bracket
                        inputString = variable.getInputString();
                    }

                    // With no input string, CurrentValue keeps what was set before: the
                    // multi-member array, or whatever it held on entry.
                    if (string.IsNullOrEmpty(inputString))
                    {
                        return;
                    }
                    // A single value is wrapped in a one-element array, so callers always get the
                    // same array shape; for example the input string "1000" becomes { "1000" }.
                    CurrentValue = new string[1] { inputString };
                }
                else if (String.Compare(PropertiesConst.Description, _propertyName.StringValue, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    CurrentValue = variable.getText();
                    return;
                }
                else if (String.Compare(PropertiesConst.TechnicalName, _propertyName.StringValue, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    CurrentValue = variable.getTechnicalName();
                    return;
                }
                else if (String.Compare(PropertiesConst.IsInputEnabled, _propertyName.StringValue, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    CurrentValue = variable.isInputEnabled();
                    return;
                }
                else if (String.Compare(PropertiesConst.IsMandatory, _propertyName.StringValue, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    CurrentValue = variable.isMandatory();
                    return;
                }
                else if (String.Compare(PropertiesConst.BaseInfoObject, _propertyName.StringValue, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    // The base InfoObject name exists only for characteristic variables; for any
                    // other variable this branch assigns nothing and records no error.
                    ICharacteristicMemberVariable charVar = this.GetCharacteristicMemberVariable(variable);
                    if (charVar != null && charVar.getCharacteristic() != null)
                    {
                        CurrentValue = charVar.getCharacteristic().getBaseInfoObjectName();
                        return;
                    }
                }
                else
                {
                    // An unrecognized property name is reported as invalid, and an empty one as
                    // missing.
                    if (String.IsNullOrEmpty(_propertyName.StringValue))
                    {
                        SetLastError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Property Name");
                        return;
                    }
                    SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Property Name", _propertyName.StringValue);
                    return;
                }
            }
            else
            {
                if (String.IsNullOrEmpty(_varName.StringValue))
                {
                    SetLastError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Variable Name");
                    return;
                }
                // The variable name was given but matched neither a technical name nor a text in
                // the searched list, which includes the case where the list was null.
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Variable Name", _varName.StringValue);
            }
        }

        /// <summary>
        /// Returns the variable itself when it is a characteristic member variable, or the variable
        /// wrapped by a processor variable when that one is; in any other case, including null, it
        /// returns null.
        /// </summary>
        private ICharacteristicMemberVariable GetCharacteristicMemberVariable(IVariable variable)
        {
            IVariable modifiedVariable = variable;
            if (modifiedVariable != null)
            {
                if (modifiedVariable is ICharacteristicMemberVariable members)
                    return members;
                if (modifiedVariable is IProcessorVariable processorVariable)
                    return processorVariable.getVariable() as ICharacteristicMemberVariable;
            }
            return null;
        }

        /// <summary>
        /// Any provider model change marks this cell's result as changed, without checking which
        /// variable was affected.
        /// </summary>
        void DataProviderManager_ModelChangedEvent(CoEventArgs eventArgs)
        {
            FireResultSetChangedEvent();
        }

        /// <summary>
        /// Removes the model-change handler only if CalculateValue added it, then clears the flag
        /// so that a later calculation can add it again.
        /// </summary>
        public override void Release()
        {
            base.Release();
            if (_eventRegistered)
            {
                GetModelWbApplication().DataProviderManager.ModelChangedEvent -= DataProviderManager_ModelChangedEvent;
            }
            _eventRegistered = false;
        }

        /// <summary>
        /// Builds one string per component, in list order; for example a list with a single value
        /// and a range gives a two-element array, and a null list gives null.
        /// </summary>
        private object GetInputStringAsArray(IComponentList compList)
        {
            if (compList == null)
            {
                return null;
            }

            int arrayLength = compList.size();
            string[] inputStringArray = new string[arrayLength];
            for (int index = 0; index < arrayLength; index++)
            {
                inputStringArray[index] = ((IComponent)compList.get(index)).getInputString();
            }
            return inputStringArray;
        }
    }

    /// <summary>
    /// Worksheet function that returns one information field of a verified data provider, with the
    /// field chosen by a property name.
    /// </summary>
    [Serializable]
    public class EaUdfGetSourceInfo : EaUdfBase
    {
        /// <summary>
        /// Property names documented for this function; CalculateValue does not compare against
        /// them and parses the name into CreInfoFieldType instead.
        /// </summary>
        public static class PropertiesConst
        {
            internal const String DataProviderType = "DataProviderType";
            internal const String Dataset = "Dataset";
            internal const String NavigationState = "NavigationState";
            internal const String RefDate = "RefDate";
            internal const String RefTime = "RefTime";
            internal const String SysUser = "SystemUser";
            internal const String SystemType = "SystemType";
            internal const String StatusBar = "StatusBar";
        }

        private EaDataProviderParameter mDpKey;
        private EaStringParameter mPropertyName;

        public EaUdfGetSourceInfo(String iDpKey, String iPropertyName) : base(FormulaNames.SAPGetSourceInfo)
        {
            mDpKey = new EaDataProviderParameter();
            mDpKey.SetUdfFunc(this);
            mPropertyName = new EaStringParameter();
            InitParameters(iDpKey, iPropertyName);
        }

        private void InitParameters(String iDpKey, String iPropertyName)
        {
            mPropertyName.StringValue = iPropertyName;
            mDpKey.DpKey = iDpKey;
        }

        /// <summary>
        /// Equal when both the provider key and the property name parameters are equal; any object
        /// of another type compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            System.Boolean retVal = true;
            if (obj is EaUdfGetSourceInfo)
            {
                EaUdfGetSourceInfo tmp = (EaUdfGetSourceInfo)obj;
                if (mDpKey == null && tmp.mDpKey != null)
                {
                    retVal = false;
                }
                else if (!mDpKey.Equals(tmp.mDpKey))
                {
                    retVal = false;
                }
                if (mPropertyName == null && tmp.mPropertyName != null)
                {
                    retVal = false;
                }
                else if (!mPropertyName.Equals(tmp.mPropertyName))
                {
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }
            return retVal;
        }

        public override int GetHashCode()
        {
            return FormulaName.GetHashCode();
        }

        public override void CalculateValue()
        {
            InitValue();
            ICrDataProvider dp = null;
            // VerifyDp returns null and sets dp when the provider is valid; otherwise it returns
            // the error value that stays in CurrentValue.
            CurrentValue = mDpKey.VerifyDp(out dp);
            if (CurrentValue != null)
            {
                this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrNoResultAvailable, mDpKey.DpKey);
                return;
            }
            if (string.IsNullOrEmpty(mPropertyName.StringValue))
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Property Name");
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                ValueType = CreValueType.String;
            }
            else
            {
                try
                {
                    // The name is parsed case-insensitively; a name that is not a CreInfoFieldType
                    // member throws, and the catch below reports a general error and logs it.
                    CrInfoField inf = new CrDpInfoField((CreInfoFieldType)Enum.Parse(typeof(CreInfoFieldType), mPropertyName.StringValue, true), dp);
                    // A valid field with an Unknown value type does not apply to this provider and
                    // is reported as an invalid property name.
                    if (inf.ValueType == CreValueType.Unknown)
                    {
                        SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Property Name", mPropertyName.StringValue);
                        CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                        ValueType = CreValueType.String;
                    }
                    else
                    {
                        // The value type is copied together with the value, so the cell formats it
                        // according to the field type.
                        CurrentValue = inf.Value;
                        ValueType = inf.ValueType;
                    }
                }
                catch (Exception ex)
                {
                    this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                    CoLogger.Write(ex, CoLogger.Severity.Error, null);
                    CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                    ValueType = CreValueType.String;
                }
            }
        }
    }

    /// <summary>
    /// Worksheet function that returns one workbook or application information field, chosen by
    /// property name, and keeps the cell up to date through change events.
    /// </summary>
    [Serializable]
    public class EaUdfGetWorkbookInfo : EaUdfBase
    {
        public static class PropertiesConst
        {
            internal const String ExcelDefaultLocale = "ExcelDefaultLocale";
            internal const String Language = "Language";
            internal const String NextViewBoundary = "NextViewBoundary";
            internal const String ViewRefreshDate = "ViewRefreshDate";
            internal const String ViewRefreshTime = "ViewRefreshTime";
            internal const String WkbkUser = "WorkbookUser";
            internal const String ServerListSorting = "ServerListSorting";
            internal const String ServerList = "ServerList";
        }

        private EaStringParameter mPropertyName;
        /// <summary>
        /// Holds the application whose events were subscribed; being non-null marks the
        /// subscription as done and tells Release to remove it.
        /// </summary>
        private EaModelWbApplication mApplication;

        public EaUdfGetWorkbookInfo(String iPropertyName) : base(FormulaNames.SAPGetWorkbookInfo)
        {
            mPropertyName = new EaStringParameter();
            InitParameters(iPropertyName);
        }

        private void InitParameters(String iPropertyName)
        {
            mPropertyName.StringValue = iPropertyName;
        }

        /// <summary>
        /// Equal when the property name parameters are equal; any object of another type compares
        /// unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            System.Boolean retVal = true;
            if (obj is EaUdfGetWorkbookInfo)
            {
                EaUdfGetWorkbookInfo tmp = (EaUdfGetWorkbookInfo)obj;
                if (mPropertyName == null && tmp.mPropertyName != null)
                {
                    retVal = false;
                }
                else if (!mPropertyName.Equals(tmp.mPropertyName))
                {
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }
            return retVal;
        }

        public override int GetHashCode()
        {
            return FormulaName.GetHashCode();
        }

        public override void CalculateValue()
        {
            InitValue();
            if (string.IsNullOrEmpty(mPropertyName.StringValue))
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Property Name");
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                ValueType = CreValueType.String;
            }
            else
            {
                EaModelWbApplication application = GetModelWbApplication();
                // Subscribes once, on the first calculation from a calling cell; mApplication is
                // set before the parse, so an unparseable name is not retried on later
                // calculations.
                if (mApplication == null && LatestCaller != null)
                {
                    mApplication = application;
                    try
                    {
                        // ServerListSorting changes come from the BOE user's property events, and
                        // every other field listens to the application's model changes.
                        if ((CreInfoFieldType)Enum.Parse(typeof(CreInfoFieldType), mPropertyName.StringValue, true) == CreInfoFieldType.ServerListSorting)
                        {
                            CrSession.Instance.BoeHandler.BoeUser.PropertyChangedEvent += BoeUser_PropertyChangedEvent;
                        }
                        else
                        {
                            mApplication.ModelChangedEvent += mApplication_ModelChangedEvent;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                try
                {
                    // While the application is cleaned and is still cleaning, the cell shows #N/A
                    // instead of reading a field.
                    if ((application.Cleaned.BoolValue == true) &&
                        (application.IsCurrentlyCleaning.BoolValue == true))
                    {
                        ValueType = CreValueType.String;
                        CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);
                    }
                    // Skipped when the cleaning check has already set #N/A, so that value is not
                    // overwritten.
                    if (CurrentValue == null)
                    {
                        CrApplInfoField inf = new CrApplInfoField((CreInfoFieldType)Enum.Parse(typeof(CreInfoFieldType), mPropertyName.StringValue, true), application);
                        if (inf.ValueType == CreValueType.Unknown)
                        {
                            SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Property Name", mPropertyName.StringValue);
                            CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                            ValueType = CreValueType.String;
                        }
                        else
                        {
                            CurrentValue = inf.Value;
                            ValueType = inf.ValueType;
                        }
                    }
                }
                catch (Exception)
                {
                    this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                    CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                    ValueType = CreValueType.String;
                }
            }
        }
        /// <summary>
        /// Recalculates only when the changed property's name equals the requested property name,
        /// ignoring case; changes to other properties are not passed on.
        /// </summary>
        private void mApplication_ModelChangedEvent(CoEventArgs iEventArgs)
        {
            if (iEventArgs is CoPropertyBase.EventArgs)
            {
                CoPropertyBase.EventArgs evArgs = (CoPropertyBase.EventArgs)iEventArgs;
                if (evArgs.Property != null && evArgs.Property.Name != null)
                {
                    if (String.Compare(mPropertyName.StringValue, evArgs.Property.Name, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        this.FireResultSetChangedEvent();
                    }
                }
            }
        }
        /// <summary>
        /// Any BOE user property change recalculates the cell, because this handler is only added
        /// for ServerListSorting.
        /// </summary>
        private void BoeUser_PropertyChangedEvent(CoEventArgs iEventArgs)
        {
            FireResultSetChangedEvent();
        }
        /// <summary>
        /// Repeats the parse from CalculateValue to remove the handler from the same event source
        /// it was added to; parse failures are ignored so that base.Release always runs.
        /// </summary>
        public override void Release()
        {
            if (mApplication != null)
            {
                try
                {
                    if ((CreInfoFieldType)Enum.Parse(typeof(CreInfoFieldType), mPropertyName.StringValue, true) == CreInfoFieldType.ServerListSorting)
                    {
                        CrSession.Instance.BoeHandler.BoeUser.PropertyChangedEvent -= BoeUser_PropertyChangedEvent;
                    }
                    else
                    {
                        mApplication.ModelChangedEvent -= mApplication_ModelChangedEvent;
                    }
                }
                catch (Exception)
                {
                }
            }
            base.Release();
        }
    }

    /// <summary>
    /// Worksheet function that returns the session's current display messages as a one-row array,
    /// each message shown as text or as its severity class.
    /// </summary>
    [Serializable]
    public class EaUdfGetDynMessages : EaUdfBase
    {

        /// <summary>
        /// Presentation names compared case-insensitively by MessageVisitor; any other name behaves
        /// like Text.
        /// </summary>
        private static class Presentations
        {
            internal const String ID = "ID";
            internal const String Class = "Class";
            internal const String Text = "Text";
        }

        private EaStringParameter mPresentation;

        public EaUdfGetDynMessages(String iPresentation) : base(FormulaNames.SAPDynGenMessages)
        {
            mPresentation = new EaStringParameter();
            InitParameters(iPresentation);
        }

        private void InitParameters(String iPresentation)
        {
            // A null or empty presentation defaults to Text, so each cell shows the message text.
            if (String.IsNullOrEmpty(iPresentation))
            {
                iPresentation = Presentations.Text;
            }
            mPresentation.StringValue = iPresentation;
        }

        /// <summary>
        /// Returns true for any argument, so all instances of this function compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return true;
        }

        public override int GetHashCode()
        {
            return FormulaName.GetHashCode();
        }

        public override void CalculateValue()
        {
            InitValue();
            System.Collections.Generic.IReadOnlyList<CoMessage> messageList = EaSession.Instance.Messenger.GetMessagesForDisplay();
            String[,] messages = null;
            // The messages fill one row with a column per message; for example three messages give
            // a String[1,3] array with one entry per message.
            if (messageList.Count > 0)
            {
                MessageVisitor visitor = new MessageVisitor(mPresentation.StringValue);
                messages = new String[1, messageList.Count];

                for (int i = 0; i < messageList.Count; i++)
                {
                    messages[0, i] = visitor.GetMessage(messageList[i]);
                }
            }
            else
            {
                // With no messages, a 1x1 array holds the localized "no messages are available"
                // text, so the result is always an array.
                messages = new String[1, 1];
                messages[0, 0] = CoLanguageOptions.GetLocalizedText("msg.xl.fo.dynmsg.nomsg", "no messages are available");
            }
            CurrentValue = messages;
            ValueType = CreValueType.Array;
        }

        /// <summary>
        /// Recalculates on every read, so the returned messages reflect the messenger's list at the
        /// time of the call.
        /// </summary>
        public override object GetValue()
        {
            CalculateValue();
            return CurrentValue;
        }

        /// <summary>
        /// Holds the presentation name and turns one message into a string according to it.
        /// </summary>
        struct MessageVisitor
        {
            String mPresentation;

            public MessageVisitor(String iPresentation)
            {
                mPresentation = iPresentation;
            }

            /// <summary>
            /// Text and any unrecognized name give the message text, and ID gives an empty string;
            /// Class gives a localized severity label, and a severity not listed in the switch
            /// gives an empty string.
            /// </summary>
            public String GetMessage(CoMessage iMessage)
            {
                String msg = "";
                if (String.Compare(mPresentation, Presentations.Text, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    msg = iMessage.MessageText;
                }
                else if (String.Compare(mPresentation, Presentations.ID, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    msg = "";
                }
                else if (String.Compare(mPresentation, Presentations.Class, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    switch (iMessage.Severity)
                    {
                        case CoeMessageType.Critical:
                            msg = msg = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.dynmsg.critic", "Critical");
                            break;
                        case CoeMessageType.Error:
                            msg = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.dynmsg.err", "Error");
                            break;
                        case CoeMessageType.Success:
                            msg = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.dynmsg.info", "Info");
                            break;
                        case CoeMessageType.Warning:
                            msg = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.dynmsg.warn", "Warning");
                            break;
                    }
                }
                else
                {
                    msg = iMessage.MessageText;
                }
                return msg;
            }

            /// <summary>
            /// Same mapping for application messages, except that Text and ID both give the short
            /// text in the application's locale, and Class maps the five levels (ERROR, SUCCESS,
            /// INFO, WARNING, ABEND) to localized labels.
            /// </summary>
            public String GetMessage(dramevel.ip.bi.@base.application.message.IMessage iMessage, dramevel.ip.bi.@base.application.IApplicationBase iBicsApplication)
            {
                String msg = "";
                if (String.Compare(mPresentation, Presentations.Text, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    msg = iMessage.getShortText().getText(iBicsApplication.getLocale());
                }
                else if (String.Compare(mPresentation, Presentations.ID, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    msg = iMessage.getShortText().getText(iBicsApplication.getLocale());
                }
                else if (String.Compare(mPresentation, Presentations.Class, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    dramevel.ip.bi.@base.application.message.Level msgLevel = iMessage.getLevel();
                    if (msgLevel.equals(dramevel.ip.bi.@base.application.message.Level.ERROR))
                    {
                        msg = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.dynmsg.err", "Error");
                    }
                    else if (msgLevel.equals(dramevel.ip.bi.@base.application.message.Level.SUCCESS))
                    {
                        msg = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.dynmsg.success", "Success");
                    }
                    else if (msgLevel.equals(dramevel.ip.bi.@base.application.message.Level.INFO))
                    {
                        msg = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.dynmsg.info", "Info");
                    }
                    else if (msgLevel.equals(dramevel.ip.bi.@base.application.message.Level.WARNING))
                    {
                        msg = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.dynmsg.warn", "Warning");
                    }
                    else if (msgLevel.equals(dramevel.ip.bi.@base.application.message.Level.ABEND))
                    {
                        msg = CoLanguageOptions.GetLocalizedText("lbl.xl.fo.dynmsg.critic", "Critical");
                    }
                }
                else
                {
                    msg = iMessage.getShortText().getText(iBicsApplication.getLocale());
                }
                return msg;
            }
        }
    }
}

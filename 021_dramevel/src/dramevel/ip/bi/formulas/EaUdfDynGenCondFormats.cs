namespace dramevel.ip.bi.formulas
{
    using System;
    using System.Collections.Generic;
    using java;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using dramevel.ip.bi.pioneer.core.exceptions;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.models.exceptions;

    /// <summary>Represents one DynGenCondFormats formula</summary>
    [Serializable]
    public class EaUdfDynGenCondFormats : EaUdfBase
    {
        private EaDataProviderParameter mDpKey;
        private EaStringParameter mPresentation;

        /// <summary>
        /// Initializes a new instance of the <see cref="EaUdfDynGenCondFormats"/> class.
        /// Ctor for programm creation of a formula.
        /// </summary>
        /// <param name="iDpKey">The DP-Key</param>
        /// <param name="iPresentation">Presentation key</param>
        public EaUdfDynGenCondFormats(string iDpKey, string iPresentation)
            : base(FormulaNames.SAPDynGenCondFormats)
        {
            // This is an array formula; ResultSize below sets how many cells it spills into.
            this.IsFormulaArray = true;
            this.mDpKey = new EaDataProviderParameter();
            this.mDpKey.SetUdfFunc(this);
            this.mPresentation = new EaStringParameter();
            this.InitParameters(iDpKey, iPresentation);
        }

        /// <summary>
        /// Initialize parameters
        /// </summary>
        /// <param name="iDpKey"></param>
        /// <param name="iPresentation"></param>
        private void InitParameters(string iDpKey, string iPresentation)
        {
            // An empty presentation falls back to Description, which lists rule texts instead of
            // exception names.
            if (string.IsNullOrEmpty(iPresentation))
            {
                iPresentation = Presentations.Description;
            }

            this.mDpKey.DpKey = iDpKey;
            this.mPresentation.StringValue = iPresentation;
        }

        #region Equality

        /// <summary>
        /// determinist if this object is equals to an other
        /// </summary>
        /// <param name="obj"> object compared to this object</param>
        public override bool Equals(object obj)
        {
            bool resultValue = true;
            if (obj is EaUdfDynGenCondFormats)
            {
                EaUdfDynGenCondFormats formula = (EaUdfDynGenCondFormats)obj;
                // As in the GetData equality, a null field on this object with a null field on the
                // other throws instead of comparing equal.
                if (this.mDpKey == null && formula.mDpKey != null)
                {
                    resultValue = false;
                }
                else
                {
                    if (!this.mDpKey.Equals(formula.mDpKey))
                    {
                        resultValue = false;
                    }
                }

                if (this.mPresentation == null && formula.mPresentation != null)
                {
                    resultValue = false;
                }
                else
                {
                    if (!this.mPresentation.Equals(formula.mPresentation))
                    {
                        resultValue = false;
                    }
                }
            }
            else
            {
                resultValue = false;
            }

            return resultValue;
        }

        /// <summary>
        /// The get hash code
        /// </summary>
        /// <returns>The <see cref="int"/> return the hash code.</returns>
        public override int GetHashCode()
        {
            // The hash uses only the formula name, so it matches Equals without looking at the
            // parameters.
            return this.FormulaName.GetHashCode();
        }

        #endregion Equality

        /// <summary>
        /// The calculate value.
        /// </summary>
        public override void CalculateValue()
        {
            this.InitValue();

            ICrDataProvider dataProvider = null;
            this.CurrentValue = this.mDpKey.VerifyDp(out dataProvider);
            if (this.CurrentValue != null)
            {
                this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, this.mDpKey.DpKey);
                return;
            }

            IQueryView queryView = dataProvider.CrQueryView.QueryView;
            // If the query view does not support exceptions, only Generic is recorded and the
            // value from InitValue stays.
            if (!queryView.supportsExceptions())
            {
                this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                return;
            }

            var exceptionText = new List<string>();
            java.util.List exceptionList = queryView.getExceptions();
            if (exceptionList != null)
            {
                CrException modelException = null;
                for (int i = 0, iEnd = exceptionList.size(); i < iEnd; i++)
                {
                    modelException = CrException.TransferFromBICS(dataProvider.CrQueryView, (bics.dataaccess.consumer.queryview.exception.IQvException)exceptionList.get(i));

                    // Only enabled, rule-based exceptions are listed; other exception kinds are
                    // skipped.
                    if (modelException.Enabled.BoolValue && modelException is CrRulesBasedException)
                    {
                        // Presentation is matched case-insensitively. Any value other than
                        // Description or Name produces no entries, so the result is left as
                        // InitValue set it.
                        if (string.Compare(this.mPresentation.StringValue, Presentations.Description, StringComparison.InvariantCultureIgnoreCase) == 0)
                        {
                            CrRulesBasedException exceptionWithRules = (CrRulesBasedException)modelException;
                            System.Text.StringBuilder ruleText = new System.Text.StringBuilder();
                            foreach (CrExceptionRule rule in exceptionWithRules.Rules)
                            {
                                ruleText.Append(rule.GetDisplayString());
                                ruleText.Append("; ");
                            }

                            // The last "; " separator is cut off. For rules "A" and "B", the
                            // builder holds "A; B; " (length 6), and Substring(0, 4) gives "A; B".
                            // An exception with no rules has length 0 and yields an empty entry.
                            exceptionText.Add(ruleText.ToString().Substring(0, Math.Max(0, ruleText.Length - 2)));
                        }
                        else if (string.Compare(this.mPresentation.StringValue, Presentations.Name, StringComparison.InvariantCultureIgnoreCase) == 0)
                        {
                            exceptionText.Add(modelException.Description.StringValue);
                        }
                    }
                }

                if (exceptionText.Count > 0)
                {
                    // The result is one row with one column per exception, and ResultSize below
                    // uses the same 1 x count shape.
                    string[,] results = new string[1, exceptionText.Count];
                    for (int i = 0, iEnd = exceptionText.Count; i < iEnd; i++)
                    {
                        results[0, i] = exceptionText[i];
                    }

                    this.CurrentValue = results;
                    this.ValueType = pioneer.core.utils.CreValueType.String;
                    this.ResultSize = new System.Drawing.Size(1, exceptionText.Count);
                }
            }
        }

        /// <summary>
        /// Contains the presentation keys
        /// </summary>
        public static class Presentations
        {
            /// <summary>
            /// Presentation key for name.
            /// </summary>
            internal const string Name = "Name";

            /// <summary>
            /// The presentation key for description.
            /// </summary>
            internal const string Description = "Description";
        }
    }

    /// <summary>Represents one ListOfVariables formula</summary>
    [Serializable]
    public class EaUdfDynGenVariables : EaUdfBase
    {
        #region constants

        /// <summary>Optional second param - query to show the variables for</summary>
        public const string All = "ALL";

        /// <summary>Show Prompts of Query</summary>
        public const string Prompts = "PROMPTS";

        /// <summary>Show variables with other than InitialValue (including Ranges with just lower limit)</summary>
        public const string AllFilled = "ALL_FILLED";

        /// <summary>Show prompts with other than InitialValue (including Ranges with just lower limit)</summary>
        public const string PromptsFilled = "PROMPTS_FILLED";

        /// <summary>Show Prompts of Plan Parameters</summary>
        public const string PlanParameter = "PLAN_PARAMETER";

        #endregion constants

        /// <summary>
        /// DP Key parameter
        /// </summary>
        private EaDataProviderParameter _dpKey;

        /// <summary>
        /// Presentation parameter
        /// </summary>
        private EaStringParameter _presentation;

        /// <summary>
        /// Show parameter
        /// </summary>
        private EaStringParameter _show;

        /// <summary>
        /// DataprovidermanagerEvent already registered
        /// </summary>
        private bool _dpmEventRegistered = false;

        /// <summary>
        /// Planning Object Manager
        /// </summary>
        private CrPlanningObjectManager _planningObjectManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="EaUdfDynGenVariables"/> class.
        /// </summary>
        /// <param name="dpKey">The DP key</param>
        /// <param name="presentation">The presentation key</param>
        /// <param name="show">Show keyword (show: ALL, Prompts or AllFilled, planning prompts are never being shown)</param>
        public EaUdfDynGenVariables(string dpKey, string presentation, string show)
            : base(FormulaNames.SAPListOfVariables)
        {
            this.IsFormulaArray = true;
            this._dpKey = new EaDataProviderParameter();
            this._dpKey.SetUdfFunc(this);
            this._presentation = new EaStringParameter();
            this._show = new EaStringParameter();
            this._planningObjectManager = null;
            this.InitParameters(dpKey, presentation, show);
        }

        /// <summary>
        /// Initialize parameters
        /// </summary>
        /// <param name="dpKey"></param>
        /// <param name="presentation"></param>
        /// <param name="show"></param>
        private void InitParameters(string dpKey, string presentation, string show)
        {
            if (string.IsNullOrEmpty(presentation))
            {
                // "Default" matches none of the presentation keys checked in GetVariableValues, so
                // the display string is used, or the characteristic lookup for member variables.
                presentation = "Default";
            }

            if (string.IsNullOrEmpty(show))
            {
                // When show is omitted, only variables with a non-empty input string are listed.
                show = AllFilled;
            }

            this._dpKey.DpKey = dpKey;
            this._presentation.StringValue = presentation;
            this._show.StringValue = show;
        }

        #region Equality

        /// <summary>
        /// determinist if this object is equals to an other
        /// </summary>
        /// <param name="obj"> object compared to this object</param>
        public override bool Equals(object obj)
        {
            bool resultValue = true;
            // As in the other formulas, a null field here with a null field on the other throws
            // instead of comparing equal.
            if (obj is EaUdfDynGenVariables formula)
            {
                if (this._dpKey == null && formula._dpKey != null)
                {
                    resultValue = false;
                }
                else
                {
                    if (!this._dpKey.Equals(formula._dpKey))
                    {
                        resultValue = false;
                    }
                }

                if (this._presentation == null && formula._presentation != null)
                {
                    resultValue = false;
                }
                else
                {
                    if (!this._presentation.Equals(formula._presentation))
                    {
                        resultValue = false;
                    }
                }

                if (this._show == null && formula._show != null)
                {
                    resultValue = false;
                }
                else
                {
                    if (!this._show.Equals(formula._show))
                    {
                        resultValue = false;
                    }
                }
            }
            else
            {
                resultValue = false;
            }

            return resultValue;
        }

        /// <summary>
        /// The get hash code
        /// </summary>
        /// <returns>The <see cref="int"/> return the hash code.</returns>
        public override int GetHashCode()
        {
            return this.FormulaName.GetHashCode();
        }

        #endregion Equality

        /// <summary>
        /// The calculate value.
        /// </summary>
        public override void CalculateValue()
        {
            this.InitValue();
            
            var modelApp = this.GetModelWbApplication();
            dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor variableProcessor = null;

            // show variable of planning 'areas' (this might not be useful anymore in 'UDF' times) 
            if (_show.StringValue.Equals(PlanParameter, StringComparison.InvariantCultureIgnoreCase))
            {
                var planningObjectUsage = modelApp.PlanningObjectManager.GetPlanObject(_dpKey.DpKey);
                if (planningObjectUsage == null)
                {
                    // no planning object found
                    this.SetLastError(CrExceptionHelper.ApiErrorNumber.PlanningObjectNotFound, _dpKey.DpKey);
                    return;
                }
                if (planningObjectUsage.PlanningObject == null)
                {
                    // planning object not yet existing (API calls done before all documents had been loaded)
                    this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrPoNotReady, _dpKey.DpKey);
                    return;
                }

                variableProcessor = planningObjectUsage.PlanningObject.VariableProcessor;
                // register to the PlanningObjectManager to recalculate the Formula at planning object creation events  
                if ((this._planningObjectManager == null) && (this.LatestCaller != null))
                {
                    this._planningObjectManager = modelApp.PlanningObjectManager;
                    this._planningObjectManager.ModelChangedEvent += ModelChangedEvent;
                }
            }
            // determine variable processor consisting of all data provider or only given data provider
            else
            {
                // An empty key or "ALL" (case-insensitive) uses the merged variable container
                // across all data providers. That requires a merged runtime, otherwise the result
                // is a single #VALUE! cell.
                if (string.IsNullOrEmpty(_dpKey.DpKey) || string.Compare(_dpKey.DpKey, All, true) == 0)
                {
                    // register to the data provider manager to recalc the UDF at L2E flag changes to reference data provider.
                    // This data provider manager event is also triggered in case a DataProvider has been created or removed.
                    if (!_dpmEventRegistered && (this.LatestCaller != null))
                    {
                        modelApp.DataProviderManager.ModelChangedEvent += ModelChangedEvent;
                        this._dpmEventRegistered = true;
                    }

                    if (modelApp.VariableContainer.MergedRuntime == false)
                    {
                        this.SetLastError(CrExceptionHelper.ApiErrorNumber.NoConsolidatedRuntime);
                        this.CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                        this.ResultSize = new System.Drawing.Size(1, 1);

                        return;
                    }

                    variableProcessor = modelApp.VariableContainer.VariableContainer;
                }
                else
                {
                    dramevel.ip.bi.pioneer.core.models.ICrDataProvider dataProvider = null;
                    // ensure same behaviour than normal query's getVariablesOnRefreshing(), means also show variables, seemingly not ready for execution 
                    if ("BeforeFirstPromptsDisplay".Equals(modelApp.CallbackRunning))
                    {
                        dataProvider = modelApp.DataProviderManager.GetDataProvider(_dpKey.DpKey);
                        this.CurrentValue = null;
                    }
                    else
                    {
                        this.CurrentValue = this._dpKey.VerifyDp(out dataProvider);
                    }
                    if (this.CurrentValue != null)
                    {
                        this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, _dpKey.DpKey);
                        return;
                    }

                    // With a merged runtime, every provider's variables are listed even when a
                    // single key is given.
                    if (modelApp.VariableContainer.MergedRuntime)
                    {
                        variableProcessor = modelApp.VariableContainer.VariableContainer;
                    }
                    else if (dataProvider.CrQueryView.QueryView.hasVariables())
                    {
                        variableProcessor = dataProvider.CrQueryView.QueryView.getVariableProcessor();
                    }
                }
            }

            // A query without variables, or a processor that cannot be found, leaves the value
            // from InitValue.
            if (variableProcessor == null)
            {
                return;
            }

            // specify which variables to consider
            java.util.List variables;
            // already filled Variables won't be re-displayed for 'Prompt' variants (user decided not to care for 'not yet initialized' Variables as soon as variables have been filled)
            if ((this._show.StringValue.Equals(Prompts, StringComparison.InvariantCultureIgnoreCase))
                || (_show.StringValue.Equals(PromptsFilled, StringComparison.InvariantCultureIgnoreCase))
                || (this._show.StringValue.Equals(PlanParameter, StringComparison.InvariantCultureIgnoreCase)))
            {
                variables = variableProcessor.getInputVariables();
            }
            else
            {
                variables = variableProcessor.getVariables();
            }

            if (variables == null)
            {
                return;
            }

            var variableValues = this.GetVariableValues(variables);
            if (variableValues.Count > 0)
            {
                // Row 0 holds variable names and row 1 their display strings, one column per
                // variable, matching ResultSize (2, count).
                string[,] results = new string[2, variableValues.Count];
                for (int i = 0, iEnd = variableValues.Count; i < iEnd; i++)
                {
                    results[0, i] = variableValues[i].Key;
                    results[1, i] = variableValues[i].Value;
                }

                this.CurrentValue = results;
                this.ValueType = pioneer.core.utils.CreValueType.String;
                this.ResultSize = new System.Drawing.Size(2, variableValues.Count);
            }
        }

        /// <summary>
        /// Gets the variables as a list of key value pairs. Currently also gets the variables of other data providers.
        /// </summary>
        /// <param name="variables">The variables.</param>
        /// <returns>The ILists of the variables as a list of key value pairs.</returns>
        private List<KeyValuePair<string, string>> GetVariableValues(java.util.List variables)
        {
            List<KeyValuePair<string, string>> variableValues = new List<KeyValuePair<string, string>>();
            for (java.util.Iterator iter = variables.iterator(); iter.hasNext();)
            {
                var processorVariable = iter.next() as dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariable;
                // A variable with a null input string is always skipped, even for ALL and PROMPTS.
                if ((processorVariable == null) || (processorVariable.getInputString() == null))
                {
                    continue;
                }

                // An empty input string is kept only when show is neither ALL_FILLED nor
                // PROMPTS_FILLED.
                if (!processorVariable.getInputString().Equals(string.Empty) || (!this._show.StringValue.Equals(AllFilled, StringComparison.InvariantCultureIgnoreCase) && !this._show.StringValue.Equals(PromptsFilled, StringComparison.InvariantCultureIgnoreCase)))
                {
                    var variableName = processorVariable.getText();
                    string variableDisplayString;

                    // INPUT_STRING takes priority over every presentation, including the
                    // characteristic-based one.
                    if (_presentation.StringValue.Equals("INPUT_STRING", StringComparison.CurrentCultureIgnoreCase))
                    {
                        variableDisplayString = processorVariable.getInputString();
                    }
                    else if (processorVariable.getVariable() is bics.dataaccess.consumer.selector.variableprocessor.ICharacteristicMemberVariable)
                    {
                        variableDisplayString = EaUdfBase.GetDisplayStringForPresentation(
                            ((bics.dataaccess.consumer.selector.variableprocessor.ICharacteristicMemberVariable)processorVariable.getVariable()).getCharacteristic(),
                            this._presentation.StringValue,
                            () =>
                                {
                                    return processorVariable.getDisplayString();
                                });
                    }
                    else if (processorVariable.getVariableType().Equals(dramevel.ip.bi.@base.application.variables.VariableType.OBJECT))
                    {
                        if (processorVariable is dramevel.ip.bi.@base.application.variables.IObjectVariable objectVar)
                        {
                            if (_presentation.StringValue.Equals("Key", StringComparison.CurrentCultureIgnoreCase))
                            {
                                variableDisplayString = processorVariable.getInputString();
                            }
                            else if (_presentation.StringValue.Equals("Text", StringComparison.CurrentCultureIgnoreCase))
                            {
                                // If the object or its text is null, the raw input string is used
                                // instead.
                                variableDisplayString = objectVar.getObject()?.getText() ?? processorVariable.getInputString();
                            }
                            else
                            {
                                variableDisplayString = processorVariable.getDisplayString();
                            }
                        }
                        else
                        {
                            variableDisplayString = processorVariable.getDisplayString();
                        }
                    }
                    else
                    {
                        variableDisplayString = processorVariable.getDisplayString();
                    }

                    variableValues.Add(new KeyValuePair<string, string>(variableName, variableDisplayString));
                }
            }

            return variableValues;
        }

        /// <inheritdoc />
        private void ModelChangedEvent(pioneer.common.commands.CoEventArgs eventArgs)
        {
            // Any model change makes the formula recalculate through the result-set-changed event.
            this.FireResultSetChangedEvent();
        }

        /// <inheritdoc />
        public override void Release()
        {
            base.Release();

            // The flag is cleared even when no handler was removed, so a later calculation can
            // subscribe again.
            if (this._dpmEventRegistered)
            {
                var modelApp = this.GetModelWbApplication();
                modelApp.DataProviderManager.ModelChangedEvent -= ModelChangedEvent;
            }
            this._dpmEventRegistered = false;

            if (this._planningObjectManager == null)
            {
                return;
            }

            this._planningObjectManager.ModelChangedEvent -= ModelChangedEvent;
            this._planningObjectManager = null;
        }
    }
}

/*
 * Sets one input variable of a planning object, named by the data provider key, from a worksheet
 * formula. The base CalculateValue runs ValidateParameters first and calls
 * UpdateAllVariableInContainer with the active application only if validation passes; the boolean
 * result becomes the cell value. Validation here also requires the planning object alias to be
 * given and to name a ready planning object. The update takes the first input variable matching
 * the prompt key, rejects one bound by a reference configuration, sets the value through the base
 * SetVariable, and on success writes the value back into the plan configuration.
 */
using System;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.formulas
{
    /// <summary>
    /// Represents an instance of the SAPSetPlanParameter Excel Function.
    /// </summary>
    [Serializable]
    public class EaUdfSetPlanParameter : EaUdfSetVariableBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EaUdfSetPlanParameter"/> class.
        /// </summary>
        public EaUdfSetPlanParameter() : base(EaUdfBase.FormulaNames.SAPSetPlanParameter) { }

        /// <summary>
        /// Sets all variables of a planning Container.
        /// </summary>
        /// <param name="modelApplication">The model application.</param>
        /// <returns><c>true</c> if succeeded, otherwise <c>false</c>.</returns>
        protected override bool UpdateAllVariableInContainer(CrModelApplication modelApplication)
        {
            // Stays false on every failed path. A missing or unready plan object, or one without a
            // variable processor, sets no error here, since ValidateParameters reports the first
            // two cases before this runs.
            bool result = false;
            if (modelApplication != null)
            {
                CrPlanningObjectUsage planObject = 
                    this.GetModelWbApplication().PlanningObjectManager.GetPlanObject(this._dpKey.StringValue);
                if (planObject != null && planObject.IsPlanningObjectReady() && planObject.PlanningObject.VariableProcessor != null)
                {
                    // This is a Java list, so it is walked by index with size() and get().
                    java.util.List inputVariables = planObject.PlanningObject.VariableProcessor.getInputVariables();
                    IVariable currentVariable = null;
                    CrPlanningConfigEntry currentConfigurationEntry = null;

                    for (int i = 0; i < inputVariables.size(); i++)
                    {
                        // A processor variable wraps the real variable. The unwrapped one is what
                        // CheckVariable tests and what SetVariable later changes.
                        IVariable variable = inputVariables.get(i) as IVariable;
                        IProcessorVariable processorVariable;
                        if ((processorVariable = variable as IProcessorVariable) != null)
                        {
                            variable = processorVariable.getVariable();
                        }

                        // CheckVariable matches the technical name or the text, ignoring case, and
                        // checks that the variable fits the input type. Both branches below break,
                        // so only the first match is ever considered.
                        if (this.CheckVariable(variable))
                        {
                            CrPlanningConfigEntry referenceConfig = planObject.GetReferenceConfigEntry(variable.getTechnicalName());
                            // Taken before the reference check, but used only after a successful
                            // set.
                            currentConfigurationEntry = planObject.GetValueConfigEntry(variable.getTechnicalName());

                            // Every clause needs a non-null referenceConfig, so a variable without
                            // one counts as a normal prompt. A Filter or Cell reference, or any
                            // entry that is not a variable entry, leaves currentVariable null.
                            if ((referenceConfig != null &&
                                referenceConfig.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Filter) ||
                                (referenceConfig != null &&
                                referenceConfig.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Cell) ||
                                (referenceConfig != null &&
                                !referenceConfig.IsVariableEntry))
                            {
                                // Verify if there are any variables already associated with the planning function
                                // (e.g. "Group Reference", "Plug-in Tag", "User Reference").
                                // If so, break - we do not want to modify them using SAPSetPlanParameter.
                                break;
                            }

                            // Normal prompt with valid variable found.
                            currentVariable = variable;
                            break;
                        }
                    }

                    // Null either when no variable matched or when the match was bound by a
                    // reference; both cases report the prompt as not found.
                    if (currentVariable != null)
                    {
                        result = this.SetVariable(
                            currentVariable, this._promptValue.StringValue, this._promptInputType.StringValue,
                            planObject.PlanningObject.VariableProcessor);
                    }
                    else
                    {
                        this.SetLastError(CrExceptionHelper.ApiErrorNumber.PromptNotFoundInPlanningContainer,
                            "Planning Parameter", this._promptKey.StringValue);
                    }

                    // The plan configuration is synced only after the processor accepted the
                    // value.
                    if (result && currentConfigurationEntry != null)
                    {
                        planObject.UpdatePlanConfigVariableValue(currentConfigurationEntry);
                    }
                }
            }
            else
            {
                this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrNoActiveApp);
            }

            return result;
        }

        /// <summary>
        /// Validates the given parameters of this instance.
        /// </summary>
        /// <returns>true if all parameters are valid.</returns>
        protected override bool ValidateParameters()
        {
            // The base checks the prompt name and the value format. The checks below run only if
            // those pass, so at most one of their errors is set.
            bool result = base.ValidateParameters();
            if (result)
            {
                if (string.IsNullOrEmpty(this._dpKey.StringValue))
                {
                    this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Planning Object Alias");
                    result = false;
                }
                else
                {
                    // Same lookup as the update step. Failing here keeps the update from running
                    // against a missing or unready object.
                    CrPlanningObjectUsage planObject = this.GetModelWbApplication().PlanningObjectManager.GetPlanObject(this._dpKey.StringValue);
                    if (planObject != null)
                    {
                        if (!planObject.IsPlanningObjectReady())
                        {
                            this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrPoNotReady, this._dpKey.StringValue);
                            result = false;
                        }
                    }
                    else
                    {
                        this.SetLastError(CrExceptionHelper.ApiErrorNumber.PlanningContainerNotFoundOnSheet,
                            this._dpKey.StringValue);
                        result = false;
                    }
                }
            }

            return result;
        }
    }
}

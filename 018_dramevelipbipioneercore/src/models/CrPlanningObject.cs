using System;
using System.Collections.Generic;

using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.Interfaces;

namespace dramevel.ip.bi.pioneer.core.models
{
    /// <summary>
    /// Base for a planning function or sequence backed by a BICS object; input variables are
    /// re-read from its variable processor on each access, while the processor itself is cached.
    /// </summary>
    public abstract class CrPlanningObject : CrBicsBase, IReleasable
    {
        private IVariableProcessor _variableProcessor;

        #region public methods
        /// <summary>
        /// Check planning object for correct planning for correct variable assigment etc.
		/// Implements by FunctionObserver for Planning Function and by SeuqenceObserver for Planning Sequence
        /// </summary>
        /// <returns></returns>
        public abstract bool CheckValid();

        /// <summary>
        /// Execute planning function or sequence.
        /// </summary>
        /// <returns>OK if plannings is successfully finished</returns>
        public abstract bool Execute();

        //Reset internal data of Planning Function
        public abstract void Release();
        #endregion public methods

        #region public properties
        /// <summary>
        /// Builds a new list on every read, so callers that loop over it more than once repeat the
        /// query and the logging.
        /// </summary>
        public List<IVariable> InputVariables 
        { 
            get 
            { 
                return GetInputVariables(); 
            } 
        }

        /// <summary>
        /// Gets the variable processor of the underlying BICS object.
        /// </summary>
        /// <returns></returns>
        public IVariableProcessor VariableProcessor
        {
            get
            {
                // Cached only once found; while BicsObject is not a variable requestor this stays
                // null and the lookup runs again on every access.
                if (_variableProcessor == null)
                {
                    IVariableRequestor variableRequestor = BicsObject as IVariableRequestor;
                    if (variableRequestor != null)
                    {
                        _variableProcessor = variableRequestor.getVariableProcessor();
                    }
                }

                return _variableProcessor;
            }
        }

        /// <summary>
        /// Whether the engine's planning function or sequence can run again without being
        /// assigned anew.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                switch (BicsObject)
                {
                    case dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IPlanningFunction planningFunction:
                        return planningFunction.isReusable();
                    case dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IPlanningSequence planningSequence:
                        return planningSequence.isReusable();
                    default:
                        return false;
                }
            }
        }
        #endregion public properties

        /// <summary>
        /// Only mandatory double or integer variables that still hold null get "0"; optional
        /// variables and other types are left as they are.
        /// </summary>
        public void InitializeFormulaVariablesWithNullValue()
        {
            foreach (var var in InputVariables)
            {
                // we initially set all variable with null to 0 within planning request
                // FORMULA_VARIABLES should use null as initial var value
                if (var.isMandatory())
                {
                    IVariable reqVar = var;

                    if (reqVar != null)
                    {
                        IDoubleVariable reqVarAsFloat = reqVar as IDoubleVariable;
                        IIntegerVariable reqVarAsInteger;

                        // The double check comes first, so a variable that is both a double and an
                        // integer variable is set only once, through the double path.
                        if (reqVarAsFloat!=null)
                        {
                            if (reqVarAsFloat.hasNullValue())
                                reqVarAsFloat.setInputString("0");
                        }
                        else if ( (reqVarAsInteger = reqVar as IIntegerVariable)!=null)
                        {
                            if (reqVarAsInteger.hasNullValue())
                                reqVarAsInteger.setInputString("0");
                        }
                    }
                }
            }
        }

        #region private methods
        /// <summary>
        /// Gets all variables from variable processor which planning requires.
        /// for background planning format is not considered. For send variables,
        /// where readyForInput is false (only useful in IP), format is set to ‚Äòfix‚Äô.
        /// So we don‚Äôt hurt to send variable conversions by sending the optimal/ default format.
        /// The input variables are sorted by processingPriority
        /// </summary>
        /// <returns></returns>
        private List<IVariable> GetInputVariables()
        {
            List<IVariable> inputVarsList = new List<IVariable>();
            // With no variable processor the result is an empty list rather than null, so callers
            // can always iterate.
            if (VariableProcessor == null)
                return inputVarsList;


            //need ALL variables
            java.util.List javaList = VariableProcessor.getInputVariables();

            int maxProcessingPriority = 0;

            CoLogger.Write("List of planning object processorVariables:", CoLogger.Severity.Information);

            for (int i = 0; i < javaList.size(); i++)
            {
                // Null entries in the processor list are skipped and never reach the result.
                IProcessorVariable processorVar = (IProcessorVariable)javaList.get(i);
                if(processorVar != null)
                {
                    IVariable processorIVar = processorVar.getVariable();
                    inputVarsList.Add(processorIVar);
                    CoLogger.Write(string.Format("{0} {1}", processorVar.getTechnicalName(), processorVar.getProcessingPriority()), CoLogger.Severity.Information);

                    int processingPriority = processorIVar.getProcessingPriority();
                    if (processingPriority > maxProcessingPriority)   // remember max value
                        maxProcessingPriority = processingPriority;
                }
            }
            // When every priority is zero or less, sorting is skipped and the processor's own
            // order is kept; a single positive priority causes the whole list to be sorted.
            if (maxProcessingPriority <= 0)
            {
                return inputVarsList;
            }
            else
            {
                inputVarsList.Sort(new CrVariable.IVariableProcessingPriorityComparer());
                // The sorted names are only written when INFO logging is enabled, which avoids the
                // loop otherwise.
                if (CoLogger.IsLogged(CoLogger.Severity.Information))
                {
                    CoLogger.Write("Sorted by processingPriority:", CoLogger.Severity.Information);
                    foreach (IVariable pv in inputVarsList)
                    {
                        CoLogger.Write(pv.getTechnicalName(), CoLogger.Severity.Information);
                    }
                }
                return inputVarsList;
            }
        }
        #endregion private methods
    }
}

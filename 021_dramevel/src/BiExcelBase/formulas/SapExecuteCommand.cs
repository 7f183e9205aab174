/*
 * Entry point for the command-style API call. It starts a callback, prepares pending user actions
 * on the active workbook, then routes the command name to one specialised handler and returns that
 * handler's success flag. Routing compares names case-insensitively: every name beginning with
 * "PlanData" goes to the plan data handler, and the rest are matched exactly. ExecuteCommand is
 * the shared helper that derived handlers use to run a cloned framework command, optionally after
 * an enablement check. Failures are reported through SapVbaBase.SetLastError rather than through
 * exceptions.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using System;

namespace BiExcelBase.formulas
{
    public class SapExecuteCommand : SapVbaBase
    {
        /// <summary>
        /// commandName is the caller-facing name used in error reports, and commandNameParam
        /// selects the action. param1 and param2 are passed on as that action expects, and an
        /// unknown action records ErrInvalidParam for "Command".
        /// </summary>
        public static bool Execute(String commandName, String commandNameParam, String param1, String param2)
        {
            // propagate callback start to make sure that 
            // last error codes are transferred correctly 
            EaSession.Instance.CallbackStart();

            // get the active workbook
            EaModelWbApplication modelWbApplication = EaSession.Instance.ActiveWbApplication;

            // Without an active workbook the error is recorded but execution continues.
            // Preparation is skipped, the context is built from null and handlers receive null;
            // only Hide refuses it outright.
            if (modelWbApplication == null)
            {
                SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrNoActiveApp, "", "", "");
            }

            // refresh the work book before executing the command
            Boolean result = true;
            var context = CoCommandContext.CreateUntraceableCommandContext(modelWbApplication);
            if (modelWbApplication != null && !modelWbApplication.IsRefreshPaused)
            {
                // Preparation gets false as its third argument for these six commands and true for
                // all others; the comparison is case-insensitive, so "plandatasave" also counts.
                bool executeUserActions = !commandNameParam.Equals("PlanDataReset", StringComparison.InvariantCultureIgnoreCase)
                                          && !commandNameParam.Equals("PlanDataClientReset", StringComparison.InvariantCultureIgnoreCase)
                                          && !commandNameParam.Equals("PlanDataTransfer", StringComparison.InvariantCultureIgnoreCase)
                                          && !commandNameParam.Equals("PlanDataSave", StringComparison.InvariantCultureIgnoreCase)
                                          && !commandNameParam.Equals("NumberOfNewLines", StringComparison.InvariantCultureIgnoreCase)
                                          && !commandNameParam.Equals("MeasuresChangeTracking", StringComparison.InvariantCultureIgnoreCase);

                // A false result here returns before any handler runs, and this method sets no
                // last error for that case.
                result = EaSession.Instance.ViewManagerSession.DoUserActionPreparation(true, true, executeUserActions);
            }

            if (!result)
            {
                return false;
            }

            // This is a prefix match, so any "PlanData…" name goes to the plan data handler,
            // including PlanDataReset and the other PlanData commands excluded from user actions
            // above.
            if (commandNameParam.StartsWith("PlanData", StringComparison.InvariantCultureIgnoreCase))
            {
                result &= SapExecutePlanDataCommand.Execute(context, commandName, commandNameParam, param1);
            }
            else if (commandNameParam.Equals("Refresh", StringComparison.InvariantCultureIgnoreCase)
                     || commandNameParam.Equals("RefreshData", StringComparison.InvariantCultureIgnoreCase))
            {
                result &= SapExecuteRefreshCommand.Execute(context, commandName, commandNameParam, param1, param2, modelWbApplication);
            }
            else if (commandNameParam.Equals("ShowPrompts", StringComparison.InvariantCultureIgnoreCase))
            {
                result &= SapExecuteShowPromptsCommand.Execute(context, commandName, commandNameParam, param1, param2, modelWbApplication);
            }
            else if (commandNameParam.Equals("Restart", StringComparison.InvariantCultureIgnoreCase))
            {
                result &= SapExecuteRestartCommand.Execute(commandName, param1, modelWbApplication);
            }
            else if (commandNameParam.Equals("AutoRefresh", StringComparison.InvariantCultureIgnoreCase))
            {
                result &= SapExecuteAutoRefreshCommand.Execute(commandName, param1, param2, modelWbApplication);
            }
            else if (commandNameParam.Equals("MeasuresChangeTracking", StringComparison.InvariantCultureIgnoreCase))
            {
                result &= SapExecuteMeasuresChangeTrackingCommand.Execute(commandName, param1, param2, modelWbApplication);
            }
            else if (commandNameParam.Equals("Hide", StringComparison.InvariantCultureIgnoreCase))
            {
                // The null check short-circuits, so Hide returns false without setting a further
                // error when no workbook is active; the ErrNoActiveApp error recorded above
                // stands.
                result &= modelWbApplication != null && SapExecuteHideCommand.Execute(commandName, param1, param2, modelWbApplication);
            }
            else if (commandNameParam.Equals("Show", StringComparison.InvariantCultureIgnoreCase))
            {
                result &= SapExecuteShowCommand.Execute(commandName, param1, param2, modelWbApplication);
            }
            else if (commandNameParam.Equals("PauseVariableSubmit", StringComparison.InvariantCultureIgnoreCase))
            {
                result &= SapExecutePauseVariableSubmitCommand.Execute(commandName, param1, param2, modelWbApplication);
            }
            else if (commandNameParam.Equals("RegisterCallback", StringComparison.InvariantCultureIgnoreCase)
                     || commandNameParam.Equals("UnregisterCallback", StringComparison.InvariantCultureIgnoreCase))
            {
                result &= SapExecuteRegisterCallbackCommand.Execute(commandName, commandNameParam, param1, param2, modelWbApplication);
            }
            else if (commandNameParam.Equals("SetFunctionalArea", StringComparison.InvariantCultureIgnoreCase))
            {
                result &= SapExecuteSetFunctionalAreaCommand.Execute(commandName, param1);
            }
            else if (commandNameParam.Equals("NumberOfNewLines", StringComparison.InvariantCultureIgnoreCase))
            {
                result &= SapExecuteNumberOfNewLinesCommand.Execute(context, commandName, commandNameParam, param1, param2);
            }
            else if (commandNameParam.Equals("SaveBwComments", StringComparison.InvariantCultureIgnoreCase))
            {
                result &= SapExecuteSaveBwComments.Execute(context, commandName, commandNameParam);
            }
            else
            {
                SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Command", commandNameParam, "");        
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Marks the command as an inner command and calculates the context before running it
        /// through the command processor, then returns the command's ExecutionResult. A null
        /// command returns true, so callers that combine with &amp;= keep any false they set
        /// earlier when validation left no command to run.
        /// </summary>
        protected static bool ExecuteCommand(String commandName, String commandNameParam, CoCommandContext context, CoCommandBase command, bool checkCommandEnablement = false)
        {
            if (command == null)
            {
                return true;
            }

            command.IsInnerCommand = true;
            EaSession.Instance.CommandProcessorApi.CalculateContext(context);

            // check for command enablement only in refresh, rest in execute plan data
            bool executionResult = true;
            // When requested, the visible state is refreshed first; a disabled command records
            // ErrCommandNotEnabled naming commandNameParam and is not executed.
            if (checkCommandEnablement)
            {
                command.UpdateVisibleState(context);
                if (command?.Enabled == false)
                {
                    SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrCommandNotEnabled, commandNameParam, "", "");        
                    executionResult = false;
                }
            }
            if (!checkCommandEnablement || executionResult)
            {
                EaSession.Instance.CommandProcessorApi.DoExecuteCommand(command);
                executionResult = command.ExecutionResult;
            }

            return executionResult;
        }

    }

}

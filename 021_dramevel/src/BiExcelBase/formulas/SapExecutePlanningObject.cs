/*
 * Runs a planning object, either a function or a sequence, identified by alias on the active
 * workbook. Execute prepares pending user actions unless refresh is paused, resolves the alias
 * through the planning object manager and reports a missing or unknown alias. It then clones and
 * executes the command whose id the caller supplies. A redisplay is requested afterwards in every
 * case.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.main;
using System;

namespace BiExcelBase.formulas
{
    public class SapExecutePlanningObject : SapVbaBase
    {
        public static bool Execute(String commandName, String alias, String errorText, String commandId)
        {
            // propagate callback start to make sure that 
            // last error codes are transferred correctly 
            EaSession.Instance.CallbackStart();

            Boolean result = true;

            if (!EaSession.Instance.ActiveWbApplication.IsRefreshPaused)
            {
                // A false result from preparation skips execution, but the alias lookup and its
                // error reporting still run.
                result = EaSession.Instance.ViewManagerSession.DoUserActionPreparation(true, true, true);
            }

            // get the planning function from the alias and execute
            CrPlanningObjectUsage planningObject = EaSession.Instance.ActiveWbApplication.PlanningObjectManager.GetPlanObject(alias);

            // check whether this planning object exists
            if (planningObject == null)
            {
                // An empty alias counts as a missing parameter; a non-empty alias that finds no
                // planning object is reported as invalid, quoting the alias.
                if (String.IsNullOrEmpty(alias))
                {
                    SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrMissingParam, errorText, "", "");               
                }
                else
                {
                    SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, errorText, alias, "");               
                }
                result = false;
            }

            if (result)
            {
                result = ExecuteCommand(planningObject, commandId);
            }

            EaSession.Instance.RaiseRedisplayNecessary(null);

            return result;
        }

        /// <summary>
        /// This private helper is separate from SapExecuteCommand.ExecuteCommand, because this
        /// class derives from SapVbaBase. An unknown command id returns false without recording a
        /// last error.
        /// </summary>
        private static bool ExecuteCommand(CrPlanningObjectUsage planningObject, String commandId)
        {
            var context = CoCommandContext.CreateUntraceableCommandContext(planningObject);
            var command = EaSession.Instance.CommandProcessorApi.GetCommand(commandId);

            // clone the command, so that the close command context does not affect
            // other commands or affects itself during async playback
            if (command == null)
            {
                return false;
            }
            command = command.Clone(context);
            command.IsInnerCommand = true;
            EaSession.Instance.CommandProcessorApi.CalculateContext(context, false);

            EaSession.Instance.CommandProcessorApi.DoExecuteCommand(command);
            return command.ExecutionResult;
        }
    }

}

/*
 * Maps the case-insensitive plan data operation name in commandNameParam to a cloned command from
 * the command processor. It passes that command to ExecuteCommand with a flag saying whether the
 * UI should be initialized. Transfer, reset, client reset and the two mode switches always set
 * that flag. Save sets it only when the workbook checks for new data while refresh is paused. A
 * successful run raises a redisplay.
 */
using System;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.main;

namespace BiExcelBase.formulas
{
    using dramevel.ip.bi.pioneer.core.commands;

    /// <summary>
    /// Implements the execution of the SAP() idf plandata command
    /// </summary>
    public class SapExecutePlanDataCommand : SapExecuteCommand
    {
        public static bool Execute(CoCommandContext context, string commandName, string commandNameParam, string param)
        {
            bool retValue = true;

            // Passed as the last argument of ExecuteCommand; stays false unless a recognized
            // operation below sets it.
            bool initUI = false;
            // Stays null when commandNameParam matches none of the names, and ExecuteCommand is
            // still called with it.
            CoCommandBase command = null;

            if (commandNameParam.Equals("PlanDataTransfer", StringComparison.InvariantCultureIgnoreCase))
            {
                command = EaSession.Instance.CommandProcessorApi.GetCommandClone("dramevel.ip.bi.pioneer.core.command.transferPlanValues", context);
                initUI = true;
            }
            else if (commandNameParam.Equals("PlanDataSave", StringComparison.InvariantCultureIgnoreCase))
            {
                command = EaSession.Instance.CommandProcessorApi.GetCommandClone("dramevel.ip.bi.pioneer.core.command.savePlanValues", context);

                // The log lines record which of the two paths the save took.
                if (EaSession.Instance.ActiveWbApplication.CheckForNewDataWhilePauseRefreshActive)
                {
                    initUI = true;
                    CoLogger.Write("PlanDataSave is being executed with enablement check. CheckForNewDataWhilePauseRefreshActive is \"True\".");
                }
                else
                {
                    CoLogger.Write("PlanDataSave is being executed without enablement check. CheckForNewDataWhilePauseRefreshActive is \"False\".");
                }

            }
            else if (commandNameParam.Equals("PlanDataReset", StringComparison.InvariantCultureIgnoreCase))
            {
                command = EaSession.Instance.CommandProcessorApi.GetCommandClone("dramevel.ip.bi.pioneer.core.command.resetPlanValues", context);
                initUI = true;
            }
            else if (commandNameParam.Equals("PlanDataClientReset", StringComparison.InvariantCultureIgnoreCase))
            {
                command = EaSession.Instance.CommandProcessorApi.GetCommandClone("dramevel.ip.bi.pioneer.core.command.discardClientPlanValues", context);
                initUI = true;
            }
            else if (commandNameParam.Equals("PlanDataToDisplayMode", StringComparison.InvariantCultureIgnoreCase))
            {
                // The display and change mode commands are the only ones that use param; if the
                // clone is not of the expected type, param is ignored.
                command = EaSession.Instance.CommandProcessorApi.GetCommandClone("dramevel.ip.bi.pioneer.core.command.setPlanningDisplayMode", context);
                CrCommandSetPlanningDisplayMode cmd = command as CrCommandSetPlanningDisplayMode;
                if (cmd != null)
                {
                    // An empty param leaves DataProviderKey as the cloned command has it.
                    if (!string.IsNullOrEmpty(param))
                    {
                        cmd.DataProviderKey = param;
                    }
                }
                initUI = true;
            }
            else if (commandNameParam.Equals("PlanDataToChangeMode", StringComparison.InvariantCultureIgnoreCase))
            {
                command = EaSession.Instance.CommandProcessorApi.GetCommandClone("dramevel.ip.bi.pioneer.core.command.setPlanningChangeMode", context);
                CrCommandSetPlanningChangeMode cmd = command as CrCommandSetPlanningChangeMode;
                if (cmd != null)
                {
                    if (!string.IsNullOrEmpty(param))
                    {
                        cmd.DataProviderKey = param;
                    }
                }
                initUI = true;
            }

            // retValue starts true, so the result is exactly the outcome of ExecuteCommand.
            retValue &= ExecuteCommand(commandName, commandNameParam, context, command, initUI);

            if (retValue)
            {
                EaSession.Instance.RaiseRedisplayNecessary(null);
            }
            return retValue;
        }
    }
}

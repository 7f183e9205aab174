/*
 * Opens the variable prompt for the "ShowPrompts" API command, either for the whole workbook or
 * for one data provider named by alias. Execute runs a chain of checks in a fixed order; each
 * failure records a last error and leaves no command to run. When all checks pass, it clones the
 * matching prompt command and hands it to SapExecuteCommand.ExecuteCommand. A redisplay follows
 * only on success.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.main;
using System;

namespace BiExcelBase.formulas
{
    public class SapExecuteShowPromptsCommand : SapExecuteCommand
    {
        public static bool Execute(CoCommandContext context, String commandName, String commandNameParam, String param1, String param2, CrModelApplication modelApplication)
        {
            Boolean result = true;
            CoCommandBase command = null;

            // param 1: alias
            if (String.IsNullOrEmpty(param1) || param1.ToUpperInvariant().Equals("ALL"))
            {
                // check that some data source in the workbook is running
                var connectedDpFound = false;
                // The workbook-wide prompt needs at least one data provider that reports IsReady,
                // and the variable container must allow a prompt screen; both errors are raised
                // without a parameter name.
                if (modelApplication != null)
                {
                    foreach (ICrDataProvider dp in modelApplication.DataProviderManager)
                    {
                        if (dp.IsReady())
                        {
                            connectedDpFound = true;
                            break;
                        }
                    }
                }
                if (!connectedDpFound)
                {
                    SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, "", "", "");
                    result = false;
                }
                else if (!EaSession.Instance.ActiveWbApplication.VariableContainer.VariableScreenPossible())
                {
                    SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrActionCurrentlyNotAllowed, "", "", "");
                    result = false;
                }
                else
                {
                    // The caller's workbook context is kept here, unlike the single alias path,
                    // which builds its context from the data provider.
                    command = EaSession.Instance.CommandProcessorApi.GetCommandClone("dramevel.ip.bi.pioneer.core.command.refreshWithPrompt", context);
                }
            }
            else
            {
                // The merged runtime check comes first, so in that mode even an unknown alias is
                // reported as ErrInvalidParam rather than ErrDSInvalid.
                var dp = modelApplication?.DataProviderManager.GetDataProvider(param1);

                // additional check; modal prompt in merged runtime does not work and would berak the show prompt flow 
                if (EaSession.Instance.ActiveWbApplication.VariableContainer.MergedRuntime)
                {
                    // CreateShowVariableDialogCommand tries to check this and will show a popup; we already check this beforehand and return an error;
                    // therefore, this check is rather a safety net to not cause stuck dialogs 
                    SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "", "", "");
                    result = false;
                }
                else if (dp == null)
                {
                    // An unknown alias reports ErrDSInvalid quoting the alias, whereas a known but
                    // not ready data provider reports it without one.
                    SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, param1, "", "");
                    result = false;
                }
                else if (!dp.IsReady())
                {
                    SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, "", "", "");
                    result = false;
                }
                else if (!EaSession.Instance.ActiveWbApplication.VariableContainer.VariableScreenPossible(dp))
                {
                    // Here the prompt screen check is made for this data provider, unlike the
                    // parameterless check on the workbook path.
                    SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrActionCurrentlyNotAllowed, "", "", "");
                    result = false;
                }
                else
                {
                    context = CoCommandContext.CreateUntraceableCommandContext(dp);
                    command = EaSession.Instance.CommandProcessorApi.GetCommandClone("dramevel.ip.bi.pioneer.core.command.SingleDpPrompt", context);
                }
            }

            // execute command
            result &= ExecuteCommand(commandName, commandNameParam, context, command);

            // setting variables should always also provoke an redisplay
            if (result)
            {
                EaSession.Instance.RaiseRedisplayNecessary(null);
            }

            return result;
        }
    }

}

/*
 * Adds a text rule to the table design of a data source's query view for an API call, returning
 * the resulting operation name, or an empty string after recording an error through SetLastError.
 * It resolves the data provider, query view and table design manager as SapSetFormat does, then
 * checks the rule name and text and builds a CrTdTextOperationContext. Instead of creating the
 * operation directly, it clones the registered ChangeText command, hands it the context, and runs
 * it through the command processor. The rule name returned is read back from the executed command.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.tabledesign;
using dramevel.ip.bi.pioneer.excel.commands.tabledesign.text;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;

namespace BiExcelBase.formulas
{
    public class SapSetText : SapVbaBase
    {
        public static string Execute(string commandName, string ruleId, string dpKey, string text,
            string firstLineType, string[] firstLineContext,
            string secondLineType, string[] secondLineContext)
        {
            ICrDataProvider dataProvider =
                EaSession.Instance.ActiveWbApplication.DataProviderManager.GetDataProvider(dpKey);
            if (null == dataProvider)
            {
                if (string.IsNullOrEmpty(dpKey))
                {
                    SetLastError(commandName,
                        CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Data Source Alias");
                }
                else
                {
                    SetLastError(commandName,
                        CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, dpKey);
                }

                return string.Empty;
            }

            if (!(dataProvider.CrQueryView.BicsObject is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView))
            {
                SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrGeneral,
                    "Query View is not available ");
                return string.Empty;
            }

            ITableDesignManager tdMan =
                (queryView.getModuleManager() as dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.manager.IModuleManager)
                .getTableDesignManager();
            if (null == tdMan)
            {
                SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrGeneral,
                    "Table design manager is not available");
                return string.Empty;
            }

            //check if RuleName is provided
            if (!string.IsNullOrEmpty(ruleId) && tdMan.getOperations().isOperationNameAssigned(ruleId))
            {
                SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "RuleName",
                    ruleId);
                return String.Empty;
            }

            if (string.IsNullOrEmpty(text))
            {
                SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Text");
                return string.Empty;
            }
            
            // The context takes the text and the rule name along with the line descriptions; if it
            // is not Supported, the final else branch reports its error number and the offending
            // parameter.
            CrTdTextOperationContext context = new CrTdTextOperationContext(queryView, text, ruleId, firstLineType, firstLineContext,
                secondLineType, secondLineContext);
            if (context.Supported)
            {
                EaSession.Instance.CallbackStart();
                // The view preparation runs only while workbook refresh is not paused.
                if (!EaSession.Instance.ActiveWbApplication.IsRefreshPaused)
                    EaSession.Instance.ViewManagerSession.DoUserActionPreparation(true, true, true, true, false, true, false);

                // The registered command is looked up by its id and used only as a template; the
                // clone, bound to a context made for this data provider, is what executes.
                EaCommandTdText cmd = EaSession.Instance.CommandProcessorApi.GetCommand("dramevel.ip.bi.pioneer.excel.commands.tabledesign.ChangeText") as EaCommandTdText;
                CoCommandContext cmdCntxt =
                    CoCommandContext.CreateUntraceableCommandContext(dataProvider);
                if (cmd != null)
                {
                    cmd = cmd.Clone(cmdCntxt) as EaCommandTdText;
                    // A failed clone returns an empty string here without recording any error.
                    if (cmd == null)
                        return string.Empty;

                    // These flags are set before execution so the command runs with this call's
                    // context and is marked as an API execution.
                    cmd.IsInnerCommand = true;
                    cmd.OperationContext = context;
                    cmd.IsAPIExecution = true;

                    // The command context is calculated before the command executes.
                    EaSession.Instance.CommandProcessorApi.CalculateContext(cmdCntxt);
                    EaSession.Instance.CommandProcessorApi.DoExecuteCommand(cmd);

                    // A non-null OperationName counts as success and triggers a redisplay; null
                    // records a general error with empty text.
                    if (cmd.OperationName != null)
                    {
                        EaSession.Instance.RaiseRedisplayNecessary(null);
                        return cmd.OperationName;
                    }
                    else
                        SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrGeneral, string.Empty);
                }
                else
                    SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrGeneral, "Unknown command");
            }
            else
                SetLastError(commandName, context.LastErrorNumber, context.LastIncorrectParameterName,
                    context.LastIncorrectParameterValue);

            // Every failure branch ends here with an empty string.
            return string.Empty;
        }
    }
}

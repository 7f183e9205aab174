/*
 * Refreshes data providers or planning objects for the "Refresh" and "RefreshData" API commands.
 * Execute picks one of three refresh commands from the alias parameter, clones it with a matching
 * command context, and runs it through SapExecuteCommand.ExecuteCommand without an enablement
 * check. For plain "Refresh", the data refresh flag is turned off on data provider commands. A
 * redisplay is requested only after success.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.main;
using System;
using System.Collections.Generic;

namespace BiExcelBase.formulas
{
    public class SapExecuteRefreshCommand : SapExecuteCommand
    {
        public static bool Execute(CoCommandContext context, String commandName, String commandNameParam, String param1, String param2, CrModelApplication modelApplication)
        {
            Boolean result = true;
            CoCommandBase command = null;

            // param 1: alias
            if (String.IsNullOrEmpty(param1) || param1.ToUpperInvariant().Equals("ALL"))
            {
                // An empty alias, or "ALL" in any case, refreshes the whole workbook using the
                // caller's context.
                command = EaSession.Instance.CommandProcessorApi.GetCommandClone("dramevel.ip.bi.pioneer.core.command.refresh", context);
            }
            else
            {
                var aliasArray = param1.Split(';');

                // Without a semicolon the whole parameter is used untrimmed as one alias. "Q1;"
                // splits into "Q1" and an empty entry, so it takes the list path.
                if (aliasArray.Length == 1)
                {
                    ICrDataProvider dp = modelApplication?.DataProviderManager.GetDataProvider(param1);
                    // A data provider whose data source type is "Filter" is treated like a missing
                    // one, so the alias is looked up as a planning object instead.
                    if (dp == null || dp.DataSourceInfo != null && dp.DataSourceInfo.Type == "Filter")
                    {
                        var planObj = modelApplication?.PlanningObjectManager.GetPlanObject(param1);
                        if (planObj != null)
                        {
                            // optimization: cache command context to be bale to cache commands as well
                            context = CoCommandContext.CreateUntraceableCommandContext(planObj);
                            command = EaSession.Instance.CommandProcessorApi.GetCommandClone("dramevel.ip.bi.pioneer.core.command.refreshSinglePlanningObject", context);
                        }
                        else
                        {
                            SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, param1, "", "");
                            result = false;
                        }
                    }
                    else
                    {
                        // optimization: cache command context to be bale to cache commands as well
                        context = CoCommandContext.CreateUntraceableCommandContext(dp);
                        command = EaSession.Instance.CommandProcessorApi.GetCommandClone("dramevel.ip.bi.pioneer.core.command.refreshSingleDp", context);
                    }
                }
                else
                {
                    // Trimmed aliases are kept once, and only when a data provider exists. For
                    // example, "Q1;Q2;Q1;ZZ" with Q1 and Q2 defined gives [Q1, Q2], refreshed by
                    // one command through AliasList.
                    var aliasList = new List<String>();
                    for (int i = 0; i < aliasArray.Length; i++)
                    {
                        var alias = aliasArray[i].Trim();
                        if (!aliasList.Contains(alias))
                        {
                            var dp = modelApplication?.DataProviderManager.GetDataProvider(alias);
                            if (dp != null)
                            {
                                aliasList.Add(alias);
                            }
                        }
                    }
                    if (aliasList.Count > 0)
                    {
                        var refreshAll = (CrCommandRefreshAll)EaSession.Instance.CommandProcessorApi.GetCommandClone("dramevel.ip.bi.pioneer.core.command.refresh", context);
                        refreshAll.AliasList = aliasList;
                        command = refreshAll;
                        result = true;
                    }
                    else
                    {
                        SapVbaBase.SetLastError(commandName, CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, param1, "", "");
                        result = false;
                    }
                }
            }

            // param 2: page mode no refresh
            if (commandNameParam.Equals("Refresh", StringComparison.InvariantCultureIgnoreCase))
            {
                // Only single data provider and refresh-all commands carry RefreshData; a planning
                // object refresh is left unchanged.
                if (command is CrCommandRefreshSingleDp commandSingle)
                {
                    commandSingle.RefreshData = false;
                }
                else if (command is CrCommandRefreshAll commandAll)
                {
                    commandAll.RefreshData = false;
                }
            }

            // A validation failure leaves command null, which ExecuteCommand treats as true, so
            // the false set above still decides the result.
            result &= ExecuteCommand(commandName, commandNameParam, context, command);

            if (!result)
            {
                return false;
            }

            EaSession.Instance.RaiseRedisplayNecessary(null);
            return true;
        }
    }

}

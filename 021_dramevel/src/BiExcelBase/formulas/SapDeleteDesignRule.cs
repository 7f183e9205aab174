using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.main;

namespace BiExcelBase.formulas
{
    using java.util;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
    using dramevel.ip.bi.pioneer.common.main;

    /// <summary>
    /// Implements the execution of the SAP() idf delete design rule
    /// </summary>
    public class SapDeleteDesignRule : SapVbaBase
    {
        /// <summary>
        /// Implements the execution of the SAP() idf delete design rule
        /// </summary>
        /// <param name="commandName">sap function/method that triggered the command</param>
        /// <param name="dpKey">datasource alias</param>
        /// <param name="ruleId">id of the ruleName, "" if all rules shall be deleted</param>
        /// <returns>True of the execution was sucessfull, false otherwise.</returns>
        public static bool Execute(string commandName, string dpKey, string ruleId)
        {
            bool returnValue = false;
            // An empty alias and an unknown alias are reported as different errors, so the script
            // can tell a missing parameter from a wrong one.
            var dataProvider = EaSession.Instance.ActiveWbApplication.DataProviderManager.GetDataProvider(dpKey);
            if (dataProvider == null)
            {
                // no valid datasource, report an error
                if (string.IsNullOrEmpty(dpKey))
                {
                    SetLastError(commandName, dramevel.ip.bi.pioneer.core.exceptions.CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Data Source Alias", "", "");
                }
                else
                {
                    SetLastError(commandName, dramevel.ip.bi.pioneer.core.exceptions.CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, dpKey, "", "");
                }
                return false;
            }
            // let's start...
            EaSession.Instance.CallbackStart();
            // Preparation is skipped while refresh is paused; its result is overwritten later when
            // a table design manager exists.
            if (!EaSession.Instance.ActiveWbApplication.IsRefreshPaused)
            {
                returnValue = EaSession.Instance.ViewManagerSession.DoUserActionPreparation(true, // update embedded formatting information
                    true, // do fetches if the query view is dirty
                    true, // apply external data ranges
                    true, // select the current region cells
                    false, // reset embedded formatting information cache
                    true, // start the bookchanging operations cache
                    false); // no named range changes
            }

            List<string> ruleNames = null;
            // ruleId is a semicolon-separated list, for example "R1;R2" gives two names. An empty
            // ruleId leaves ruleNames null, which deletes every rule.
            if (!string.IsNullOrEmpty(ruleId))
            {
                ruleNames = new List<string>(ruleId.Split(';'));
            }

            ITableDesignManager tableDesignManager = dataProvider.CrQueryView.QueryView.getModuleManager().getTableDesignManager();
            if (tableDesignManager != null)
            {
                Collection operationCollection = tableDesignManager.getOperations();
                if (ruleNames == null)
                {
                    operationCollection.clear();
                }
                else
                {
                    // remove only specific rules
                    Iterator iterator = operationCollection.iterator();
                    // Matches are collected first and removed after the loop, so the collection is
                    // never changed while it is being iterated.
                    ArrayList toBeRemoved = new ArrayList();
                    while(iterator.hasNext())
                    {
                        ITableDesignOperation tableDesignOperation = iterator.next() as ITableDesignOperation;
                        // Names must match exactly; a name that matches no rule is ignored and
                        // raises no error.
                        if(ruleNames.Contains(tableDesignOperation.getName()))
                        {
                            toBeRemoved.add(tableDesignOperation);
                        }
                    }
                    operationCollection.removeAll(toBeRemoved);
                }

                // finally trigger the refresh, invalidate everything and fire an event about the data provider change
                dataProvider.CrQueryView.RaiseRedisplayNecessary();
                EaSession.Instance.RaiseRedisplayNecessary(null);
                returnValue = true;
            }
            // False is returned when the query view has no table design manager, even if
            // preparation succeeded.
            return returnValue;
        }
    }
}

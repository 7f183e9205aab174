/*
 * Implements the worksheet function that reads one named property of the active workbook, a data
 * source or a crosstab and hands the value back to Excel. Execute compares the property name
 * case-insensitively against a fixed set of names and runs the matching branch. Most branches look
 * up data providers or grid items through the session's active workbook application, which may be
 * null. Before any property except LastError it clears the session's last error, so LastError
 * reports what the previous API call left behind. Bad arguments for a known property set a last
 * error and return an Excel #N/A, while an unknown property name returns #VALUE!.
 */
using System;
using System.Collections.Generic;

using dramevel.ip.bi.bics;
using dramevel.ip.bi.formulas;

using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.models.tabledesign;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.commands.tabledesign;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using crEx = dramevel.ip.bi.pioneer.core.exceptions.CrExceptionHelper.ApiErrorNumber;

namespace BiExcelBase.formulas
{
    /**
     * @brief Class to encapsulates the SAP Excel formula $fx-GetProperty.
     *        Different properties are available. The properties have the character "Underscore" in their names.
     *
     *        Available properties are:
     *        --------------------------
     *        IsDataSourceActive( DataSourceAlias );
     *        IsDataSourceEditable( DataSourceAlias );
     *        IsAutoRefresh( [DataSourceAlias] );
     *        LastError( [Number|Text] );
     *        IsConnected( DataSourceAlias );
     *        ChangedCrosstabs
     *        ChangedDatasources
     *        HasChangedPlanData
     *        MergeVariables
     *        NumberOfNewLines( CrosstabAlias )
     *
    */
    public class SapGetProperty : SapVbaBase
    {
        /// <summary>
        /// Returns a bool, a string, an int, a string matrix that spills over cells, an Excel error
        /// value, or null, for example when a changed-objects list is empty. param1 carries a data
        /// source alias, a crosstab alias or the LastError format, depending on the property.
        /// </summary>
        public static object Execute(string commandName, string propertyName, string param1)
        {
            object result = null;

            EaSession session = EaSession.Instance;
            if (!propertyName.Equals("LastError", StringComparison.InvariantCultureIgnoreCase))
            {                
                // N-QU-of-SAP-Interfaces-2: Reset last error at beginning of every public Api command. Last error is only available after API command, so don't reset before LastError command.
                ResetLastError();
            }            
            // The active workbook application can be null, which is why most branches reach it
            // through null-conditional access and fall back to false or an error.
            EaModelWbApplication app = session.ActiveWbApplication;
            try
            {
                
                #region "AlfaFeature: Workbook status API"
                // Both data source status properties share one lookup and one validation.
                if (propertyName.Equals("IsDataSourceActive", StringComparison.InvariantCultureIgnoreCase) || propertyName.Equals("IsDataSourceEditable", StringComparison.InvariantCultureIgnoreCase))
                {
                    // TRE 1873701
                    ICrDataProvider dp = app?.DataProviderManager.GetDataProvider(param1);
                    // A provider whose data source type is "Filter" is rejected like an unknown
                    // alias. Both cases return #N/A; the recorded error is a missing parameter
                    // when the alias was empty and an invalid data source when it was given but
                    // did not resolve.
                    if (dp == null || (dp.DataSourceInfo != null && dp.DataSourceInfo.Type == "Filter"))
                    {
                        // Set last error
                        if (string.IsNullOrEmpty(param1))
                        {
                            SetLastError(commandName, crEx.ErrMissingParam, "Data Source Alias");
                        }
                        else
                        {
                            SetLastError(commandName, crEx.ErrDSInvalid, param1);
                        }
                        
                        return new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);
                    }

                    if (propertyName.Equals("IsDataSourceActive", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Active is reported as whether the provider's query view is ready.
                        result = dp.IsQueryViewReady();
                    }
                    else
                    {
                        // Editability comes from the underlying query view's data entry flag. A
                        // provider without a query view counts as not editable instead of failing.
                        if (dp.CrQueryView != null && dp.CrQueryView.QueryView != null)
                        {
                            result = dp.CrQueryView.QueryView.isDataEntryEnabled();
                        }
                        else
                        {
                            result = false;
                        }
                    }
                }
                else if (propertyName.Equals("HasChangedPlanData", StringComparison.InvariantCultureIgnoreCase))
                {
                    //"AlfaFeature: PlanDataChangedProperty API"
                    // PlanDataChanged has changed its name into HasChangedPlanData in between
                    result = false;
                    // Plan data counts as changed when the planning data area reports changed
                    // data. Failing that, it also counts as changed when the data provider manager
                    // reports new values at the client. With no application both checks are
                    // skipped and the result stays false.
                    CrDataArea inputArea = app?.GetCreatePlanningDataArea();
                    if (inputArea != null && inputArea.BicsDataArea.hasChangedData())
                    {
                        result = true;
                    }
                    else
                    {                        
                        // Comparing with true turns the null from a missing application into
                        // false.
                        if (app?.DataProviderManager.HasNewValuesAtClient() == true)
                        {
                            result = true;
                        }
                    }
                }
                #endregion

                #region "Alfa Feature: Autorefresh API"
                else if (propertyName.Equals("IsAutoRefresh", StringComparison.InvariantCultureIgnoreCase))
                {
                    // no parameter, return status for whole workbook
                    if (string.IsNullOrEmpty(param1))
                    {
                        // The ?? binds tighter than the conditional, so this reads
                        // (IsRefreshPaused ?? false) ? false : true. A paused workbook gives false
                        // and a running one gives true. A null application counts as not paused
                        // and also gives true.
                        result = app?.IsRefreshPaused ?? false ? false : true;
                    }
                    // param is existing datasource, return status for this datasource
                    else
                    {
                        ICrDataProvider dp = app?.DataProviderManager.GetDataProvider(param1);
                        // Unlike the status properties, an unresolved or Filter-type alias here
                        // always reports an invalid data source, since an empty alias already took
                        // the workbook branch above.
                        if (dp == null || (dp.DataSourceInfo != null && dp.DataSourceInfo.Type == "Filter"))
                        {
                            SetLastError(commandName, crEx.ErrDSInvalid, param1);
                            return new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);
                        }
                        // Per data source, auto refresh is the inverse of the provider's
                        // redisplay-paused flag.
                        result = dp.IsRedisplayPaused ? false : true;
                    }
                }
                #endregion

                #region "AlfaFeature: LastError API TRE-1733234"
                else if (propertyName.Equals("LastError", StringComparison.InvariantCultureIgnoreCase))
                {
                    // param1 selects the format: "Number" returns the error number as a string,
                    // "Text" returns its message, and any other value returns both.
                    if (param1.Equals("Number", StringComparison.InvariantCultureIgnoreCase))
                    {
                        result = ((int)session.ExceptionHelperCr.LastError).ToString();
                    }
                    else if (param1.Equals("Text", StringComparison.InvariantCultureIgnoreCase))
                    {
                        result = session.ExceptionHelperCr.LastErrorText;
                    }
                    else
                    {
                        // The array is two rows by one column, so the formula spills the number
                        // into the calling cell and the text into the cell below.
                        string[,] spillResult = new string[2, 1];
                        spillResult[0, 0] = ((int)session.ExceptionHelperCr.LastError).ToString();
                        spillResult[1, 0] = session.ExceptionHelperCr.LastErrorText;
                        result = spillResult;
                    }
                }
                #endregion

                #region "AlfaFeature: IsConnected API TRE-1845254"
                else if (propertyName.Equals("IsConnected", StringComparison.InvariantCultureIgnoreCase))
                {
                    ICrDataProvider dp = app?.DataProviderManager.GetDataProvider(param1);
                    // Unlike the status properties, Filter-type sources are accepted here; only an
                    // unresolved alias is an error.
                    if (dp == null)
                    {
                        // Set last error
                        if (string.IsNullOrEmpty(param1))
                        {
                            SetLastError(commandName, crEx.ErrMissingParam, "Data Source Alias");
                        }
                        else
                        {
                            SetLastError(commandName, crEx.ErrDSInvalid, param1);
                        }

                        return new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);
                    }

                    if (dp.DataSourceInfo != null
                        && dp.DataSourceInfo.SystemInfo != null)
                    {
                        // Connected means the connection manager holds a pooled connection for the
                        // data source's system alias. A provider without data source or system
                        // info reports false.
                        result = CrSession.Instance.ConnectionManager.IsPooled(dp.DataSourceInfo.SystemInfo.Alias);
                    }
                    else
                    {
                        result = false;
                    }
                }
                #endregion

                #region "AlfaFeature: Callback Application API - Changed Objects API TRE-1297936"
                else if (propertyName.Equals("ChangedCrosstabs", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Changed crosstabs are only known while the AfterRedisplay callback runs.
                    // Called at any other time, the property records that the signal was not
                    // called and returns #N/A.
                    if ((app != null) && (app.IsCallbackRunning) && (app.CallbackRunning.Equals("AfterRedisplay")))
                    {
                        List<string> listOfCrosstabAlias = app.ModelListenerForApi.ListOfCrosstabAlias;

                        // A null or empty list leaves the result null rather than raising an
                        // error.
                        if ((listOfCrosstabAlias != null) && (listOfCrosstabAlias.Count > 0))
                        {
                                
                            // Loop about TPS
                            string[,] spillResult = new string[3, listOfCrosstabAlias.Count];
                            // There is one column per alias: row 0 holds the crosstab key, row 1
                            // its description and row 2 its data provider key. Three changed
                            // crosstabs therefore spill as a three-by-three block. An alias that
                            // does not resolve to a grid leaves its column null.
                            for (int i = 0; i < listOfCrosstabAlias.Count; i++)
                            {
                                EaItemGrid changedCrosstab;
                                if ((changedCrosstab = app.ItemManager.GetItem(listOfCrosstabAlias[i]) as EaItemGrid) != null)
                                {
                                    spillResult[0, i] = changedCrosstab.Key.StringValue;
                                    spillResult[1, i] = changedCrosstab.Description.StringValue;
                                    spillResult[2, i] = changedCrosstab.DataProvider.Key.StringValue;
                                }
                            }

                            result = spillResult;
                        }
                    }
                    else
                    {
                        SetLastError(commandName, crEx.ApiSignalWasNotCalled);
                        return new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);
                    }
                }
                else if (propertyName.Equals("ChangedDatasources", StringComparison.InvariantCultureIgnoreCase))
                {
                    // The same callback rule as for ChangedCrosstabs applies, and a null or empty
                    // list again leaves the result null.
                    if ((app != null) && (app.IsCallbackRunning) && (app.CallbackRunning.Equals("AfterRedisplay")))
                    {
                        List<string> listOfDataSourceAlias = app.ModelListenerForApi.ListOfDataSourceAlias;

                        if ((listOfDataSourceAlias != null) && (listOfDataSourceAlias.Count > 0))
                        {
                                
                            // Loop about TPS
                            string[,] spillResult = new string[2, listOfDataSourceAlias.Count];
                            // Each column holds a changed data source's key in row 0 and its
                            // description in row 1. An alias with no provider leaves its column
                            // null.
                            for (int i = 0; i < listOfDataSourceAlias.Count; i++)
                            {
                                ICrDataProvider dp = app.DataProviderManager.GetDataProvider(listOfDataSourceAlias[i]);
                                if(dp != null)
                                {
                                    spillResult[0, i] = dp.Key.StringValue;
                                    spillResult[1, i] = dp.GetDescription();
                                }
                            }

                            result = spillResult;
                        }
                    }
                    else
                    {
                        SetLastError(commandName, crEx.ApiSignalWasNotCalled);
                        return new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);
                    }
                }
                #endregion

                #region "AlfaFeature: MergeVariables API TRE-1872157"
                else if (propertyName.Equals("MergeVariables", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Reads the workbook's merge-variables setting, or false when there is no
                    // application.
                    result = app?.VariableContainer.MergeVariables.BoolValue ?? false;
                }
                #endregion
                
                #region "Alfa Feature: NumberOfNewLines"
                else if (propertyName.Equals("NumberOfNewLines", StringComparison.InvariantCultureIgnoreCase))
                {
                    EaItemGrid tps;
                    // The item must be a grid. A match returns its new-line count as an int
                    // directly. Any other item type or an unknown alias falls through to the error
                    // path below.
                    if ((tps = app?.ItemManager.GetItem(param1) as EaItemGrid) != null)
                    {
                        return tps.NumberOfNewLines.IntegerValue;
                    }
                    // Set last error
                    if (string.IsNullOrEmpty(param1))
                    {
                        SetLastError(commandName, crEx.ErrMissingParam, "Crosstab Alias");
                    }
                    else
                    {
                        // A non-empty alias that is not a grid reports the invalid data source
                        // error code, with the given alias.
                        SetLastError(commandName, crEx.ErrDSInvalid, param1);
                    }
                    return new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);
                }
                #endregion
                
                //if sub command is not available in this api. 
                else
                {
                    // Set last error
                    if (string.IsNullOrEmpty(propertyName))
                    {
                        SetLastError(commandName, crEx.ErrMissingParam, "Property");
                    }
                    else
                    {
                        SetLastError(commandName, crEx.ErrInvalidParam, "Property", propertyName);
                    }
                    // An empty property name records a missing parameter, and an unknown one
                    // records an invalid parameter naming it. Both end in #VALUE!, unlike the #N/A
                    // used for bad arguments of a known property.
                    result = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                }
            }
            catch (Exception e)
            {                
                // An exception in any branch first records a general restart error, then is passed
                // to the core restart exception helper.
                SetLastError(commandName, crEx.ErrGeneralRestart);                
                CrSession.Instance.ExceptionHelper.ThrowRestartException(e);
            }

            return result;
        }
        /// <summary>
        /// Clears the session-wide last error kept by the core exception helper, the same state the
        /// LastError property reads.
        /// </summary>
        private static void ResetLastError()
        {
            EaSession session = EaSession.Instance;
            session.ExceptionHelperCr.ResetLastError();
        }
    }
}

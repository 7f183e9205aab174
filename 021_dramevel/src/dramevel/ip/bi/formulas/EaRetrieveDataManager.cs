using System;
using System.Linq;
using DrameVel.Cof.Interfaces;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.asymmetric;
using dramevel.ip.bi.pioneer.core.asymmetric.impl;
using dramevel.ip.bi.pioneer.core.asymmetric.legacy;
using dramevel.ip.bi.pioneer.core.asymmetric.resolver;
using dramevel.ip.bi.pioneer.core.main;
using CrDataProviderEventType = dramevel.ip.bi.pioneer.core.models.CrDataProviderEventType;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.formulas
{
    public class EaRetrieveDataManager
    {
        private readonly EaFormulaManager _formulaManager;
        private bool _dpmEventRegistered;
        public bool IsCurrentlyRefreshingFormulas { get; private set; }
        public bool RedisplayNecessary { get; set; }
        // data sources flagged for invalidation must not be refreshed at the same time as this would require unnecessary re-calculation
        private readonly System.Collections.Generic.HashSet<string> _dataSourcesFlaggedForInvalidation = new System.Collections.Generic.HashSet<string>();
        private readonly System.Collections.Generic.HashSet<string> _dataSourcesFlaggedForRefresh = new System.Collections.Generic.HashSet<string>();
        /// <summary>
        /// DataPoint clusters of initially refreshed data sources are not flagged for refresh in the first calculation of formulas.
        /// This means that the initial refresh of non-union data sources is actually done on calculation of the first cell with a refresher tooltip
        /// and not on workbook opening.
        /// Needs to be reset when clearing formulas.
        /// </summary>
        private readonly System.Collections.Generic.HashSet<string> _dataSourcesFlaggedAsInitiallyRefreshed = new System.Collections.Generic.HashSet<string>();
        

        public EaRetrieveDataManager(EaFormulaManager formulaManager)
        {
            _formulaManager = formulaManager;
        }

        /// <summary>
        /// Refresh the "refresh formulas" (not to be confused with non data refresh)
        /// If a data provider was refreshed, but some "refresh formulas" where not yet displayed, 
        /// a new profiling stopwatch should not be created because the data request was created before.        
        /// </summary>
        public void RefreshFormulas()
        {
            using (var stopwatch = CrCofGlobals.ProfilingService?.Start(this, DrameVel.Cof.Interfaces.Profiling.ProfilingTimeType.Measurable, "SAPData: refresh formulas"))
            {
                RefreshFormulasInner();
            }
        }
        

        private void RefreshFormulasInner()
        {
            RegisterToModelChangedEvent(); // ideally, this would be done in the constructor, but the EaRetrieveDataManager may be created when rendering the book (serialization) and then the event would not be necessary and might instead be registered to multiple times.
            try
            {
                IsCurrentlyRefreshingFormulas = true;
                var sapDataUdfs = _formulaManager.GetUdfFunctionsFromCache(EaUdfBase.FormulaNames.SAPData.ToString());
                var uniScalingUdfs = _formulaManager.GetUdfFunctionsFromCache(EaUdfBase.FormulaNames.SAPRetrieveUniformScaling.ToString());
                // Uniform-scaling formulas share the batch, so they must also implement
                // IDataPointSpecifier or the Cast fails.
                sapDataUdfs.AddRange(uniScalingUdfs);
                var dpGrouper = new DataPointDefinitonGrouper(sapDataUdfs.Cast<IDataPointSpecifier>());
                foreach (var dataSource in dpGrouper.GetDistinctDataSources())
                {
                    var dataSourceAlias = dataSource.Alias;
                    // A source that has never been refreshed counts as flagged, so the first
                    // calculation triggers its initial refresh.
                    if (IsFlaggedForRefresh(dataSourceAlias) || IsFlaggedForInvalidation(dataSourceAlias))
                    {
                        var allDpsForDataSource = dpGrouper.GetDataPointsForDataSource(dataSource);

                        if (IsFlaggedForInvalidation(dataSourceAlias))
                        {
                            // Invalidation comes before resolving, so stale values are not reused
                            // in the query plan.
                            foreach (var dp in allDpsForDataSource)
                            {
                                dp.Invalidate();
                            }
                            UnflagForInvalidation(dataSourceAlias);
                        }

                        IResolver resolver = CreateResolver(dataSource);
                        if (resolver == null)
                        {
                            CoLogger.Write("Could not create resolver for data source " + dataSourceAlias + "!", CoLogger.Severity.Error, AoPluginLogCategory.AsyR);
                            // The source stays flagged and is tried again on the next refresh.
                            continue;
                        }

                        resolver.Resolve(allDpsForDataSource);

                        var clusters = dpGrouper.GetClustersOfCompatibleDataPoints(dataSource);

                        var queryPlanBuilder = new CrAsymmetricQueryPlanBuilder(dataSource);

                        queryPlanBuilder.AddClustersToPlan(clusters);

                        using (var queryPlan = queryPlanBuilder.CreateQueryPlan())
                        {
                            queryPlan.Execute(warnings => _formulaManager?.AddRefreshWarning(warnings));
                        }

                        // Only reached after the query plan has run. It also marks the source as
                        // initially refreshed, which ends the implicit flag from
                        // IsFlaggedForRefresh.
                        UnflagForRefresh(dataSourceAlias);
                    }
                }

                // All formulas are flagged before any cell is rewritten, so each rewrite
                // recalculates instead of reusing a cached value.
                sapDataUdfs.ForEach(x => x.FlagForRecalculation());
                foreach (var formula in sapDataUdfs)
                {
                    //Calculates all formulas and writes results in cells
                    var callers = formula.GetLatestCallerList();
                    foreach (var c in callers)
                    {
                        var modelWb = c.GetModelWbApplication();
                        var worksheet = c.GetEaWorksheet(modelWb);
                        if (worksheet == null)
                            continue;

                        IRange range = c?.Range;
                        if (range != null)
                        {
                            try
                            {
                                // Assigning the formula to itself makes the spreadsheet call the
                                // function again for this cell.
                                range.Formula = range.Formula;
                                ApplyFormulaNumberFormat(worksheet, range, range.Formula.ToString());
                            }
                            catch (Exception e)
                            {
                                CoLogger.Write("Exception when trying to set SAPData formula", e, CoLogger.Severity.Warning, AoPluginLogCategory.AsyR, false);
                                _formulaManager.LogFormulaStringsOfRange("Corrupt formula", range, CoLogger.Severity.Warning);
                            }
                        }
                    }
                }
            }
            finally
            {
                // reset variable
                IsCurrentlyRefreshingFormulas = false;
            }
        }

        private void ApplyFormulaNumberFormat(EaWorksheet worksheet, IRange range, string formulaString)
        {
            EaUdfBase[] udfArray = _formulaManager.GetUdfFunctionForFormulaString(formulaString, worksheet);
            // A format is applied only when the formula string resolves to exactly one UDF.
            if (udfArray != null && udfArray.Length == 1)
            {
                var udf = udfArray[0];
                string newNumberFormat = null;
                if (udf is EaUdfRetrieveData retrieveDataFcn)
                {
                    var valueType = retrieveDataFcn.GetValueType();
                    if (valueType == pioneer.core.utils.CreValueType.String || valueType == pioneer.core.utils.CreValueType.Interval || valueType == pioneer.core.utils.CreValueType.TimeStamp)
                    {
                        // data providers with scaling should not show string formulas with currency or scale
                        // otherwise stringType formulas would keep scaling as a number format to the cell...
                    }
                    else if (retrieveDataFcn.ShowScalingFactors() == true || retrieveDataFcn.ShowUnits() == true)
                    {
                        newNumberFormat = retrieveDataFcn.DataPoint.FormatString;
                    }
                    else
                    {
                        newNumberFormat = string.Empty;
                    }
                }
                // A "General" format is always overwritten, so a copied formula in a blank cell
                // still gets its format.
                if (newNumberFormat != null &&
                    // to fix formatting for blank cells placed next to formatted cells if the selection didn't also change, we always set the number format if the current one is "General" ignoring whether there is a short cut: common case blank cell right to formatted cell after pressing enter, then copy&paste the formula to down => the number format would be missing. If we were to don't override, the result would remain unformatted.
                    (range.NumberFormat.ToString() == "General" || !range.NumberFormat.Equals(newNumberFormat)))
                {
                    range.SetNumberFormat(newNumberFormat, true);
                }
            }
        }

        /// <summary>
        /// Guarded by a flag, so repeated calls subscribe only once.
        /// </summary>
        public void RegisterToModelChangedEvent()
        {
            if (!_dpmEventRegistered)
            {
                var dpm = ((pioneer.core.models.ModelApplicationBase)EaSession.Instance.ActiveWbApplication).DataProviderManager;
                if (dpm != null)
                {
                    dpm.ModelChangedEvent += Dpm_ModelChangedEvent;
                    _dpmEventRegistered = true;
                }
            }
        }

        public void UnregisterFromModelChangedEvent()
        {
            if (_dpmEventRegistered)
            {
                var dpm = ((pioneer.core.models.ModelApplicationBase)EaSession.Instance.ActiveWbApplication).DataProviderManager;
                if (dpm != null)
                {
                    dpm.ModelChangedEvent -= Dpm_ModelChangedEvent;
                    _dpmEventRegistered = false;
                }
            }
        }

        /// <summary>
        /// A state change invalidates cached data points. A not-ready provider or a changed query
        /// view only requests a refresh. Submitted variables invalidate.
        /// </summary>
        private void Dpm_ModelChangedEvent(pioneer.common.commands.CoEventArgs iEventArgs)
        {
            if (iEventArgs is pioneer.core.models.CrDataProviderEventArgs cpArgs)
            {
                if (cpArgs.Type == CrDataProviderEventType.RedisplayNecessary)
                {
                    FlagForInvalidation(cpArgs.DataProvider.Key.StringValue);
                }
                if (cpArgs.Type == CrDataProviderEventType.onDataProviderNotReady) // Fix for situation: Execute data source or refresher -> change to dp w/o values, e.g. q. w/o measures -> use SAPData -> when switching back to old dp, nr is #SUMMARIZED_VALUE instead of #N/A
                {
                    FlagForRefresh(cpArgs.DataProvider.Key.StringValue);
                }
            }

            if (iEventArgs is pioneer.core.models.CrQueryView.EventArgs cqvArgs)
            {
                if (cqvArgs.Type == pioneer.core.models.CrQueryView.EventType.CrRedisplayNecessary)
                {
                    FlagForRefresh(cqvArgs.CrQueryView.DataProvider.Key.StringValue);
                }
                // otherwise changes in variables / servant dialog may not be reflected when the prompt not set to display mode, e.g. scope='Project'
                if (cqvArgs.BicsEvent?.getType() == IVariableProcessor.VARIABLES_SUBMITTED)
                {
                    FlagForInvalidation(cqvArgs.CrQueryView.DataProvider.Key.StringValue);
                }
            }
        }

        private void FlagForInvalidation(string dataSourceAlias)
        {
            _dataSourcesFlaggedForInvalidation.Add(dataSourceAlias);
        }

        private void UnflagForInvalidation(string dataSourceAlias)
        {
            _dataSourcesFlaggedForInvalidation.Remove(dataSourceAlias);
        }

        private bool IsFlaggedForInvalidation(string dataSourceAlias)
        {
            return _dataSourcesFlaggedForInvalidation.Contains(dataSourceAlias);
        }

        public void FlagForRefresh(string dataSourceAlias)
        {
            _dataSourcesFlaggedForRefresh.Add(dataSourceAlias);
        }

        private void UnflagForRefresh(string dataSourceAlias)
        {
            _dataSourcesFlaggedForRefresh.Remove(dataSourceAlias);
            _dataSourcesFlaggedAsInitiallyRefreshed.Add(dataSourceAlias);
        }

        private bool IsFlaggedForRefresh(string dataSourceAlias)
        {
            // True for an explicit flag, or while the source has never been refreshed.
            return _dataSourcesFlaggedForRefresh.Contains(dataSourceAlias) || !_dataSourcesFlaggedAsInitiallyRefreshed.Contains(dataSourceAlias);
        }

        private IResolver CreateResolver(IDataSource dataSource)
        {
            var session = (CrSession)EaSession.Instance;
            return new ResolverFactory((pioneer.core.messagehandling.IBicsBasedMessenger)session.Messenger).Create(dataSource);
        }

        /// <summary>
        /// A pending explicit request is consumed on read. Otherwise redisplay is needed while any
        /// SAPData value is still "#RFR".
        /// </summary>
        public bool DoIWantToRedisplay()
        {
            if (RedisplayNecessary)
            {
                RedisplayNecessary = false;
                return true;
            }
            var formulaList = _formulaManager.GetUdfFunctionsFromCache(EaUdfBase.FormulaNames.SAPData.ToString());
            if (formulaList != null && formulaList.Count > 0)
            {
                foreach (var formula in formulaList)
                {
                    EaUdfRetrieveData udf = formula as EaUdfRetrieveData;
                    if (udf != null && udf.Value != null && udf.Value.Equals("#RFR"))
                    {
                        // at least one SAPData udf does not have its value yet -> redisplay needed
                        return true;
                    }
                }
            }
            // all udfs have values
            return false;
        }
    }
}

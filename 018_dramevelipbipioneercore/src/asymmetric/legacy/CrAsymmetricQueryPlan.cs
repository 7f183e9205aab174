/*
 * Runs a list of asymmetric query definitions against one source query view and writes each data
 * point's value, type, format string and currency unit back into the point. Execute captures the
 * query view state once. For each definition it then restores that state, builds a drill-down
 * query if the definition asks for one, and reads cells through a new result-set cache. Message
 * collecting on the query view is switched off during the run. A finally block restores the state
 * and switches message collecting back on, even when a definition throws. Error events from the
 * caches go to the callback passed to Execute.
 */
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.main;
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.asymmetric.impl;

namespace dramevel.ip.bi.pioneer.core.asymmetric.legacy
{
	public class CrAsymmetricQueryPlan : IDisposable
	{
		private readonly CrQueryView _sourceQueryView;
		/// <summary>
		/// Set by Execute and read by the cache error handler; Dispose clears it.
		/// </summary>
		private Action<string[]> _errorUpdateCallback;
		/// <summary>
		/// Replaced for each definition, so it holds only the latest cache.
		/// </summary>
		private CrAsymmetricResultSetCache _temporaryCache;
		private readonly CrDrillDownBasedQueryBuilder _drillDownQueryBuilder = new CrDrillDownBasedQueryBuilder();

		public List<CrAsymmetricQueryDefinition> AsymmetricQueryDefinitions { get; } = new List<CrAsymmetricQueryDefinition>();

		internal CrAsymmetricQueryPlan(CrQueryView iSourceQueryView)
		{
			_sourceQueryView = iSourceQueryView;
        }

		public void Execute(Action<string[]> errorUpdateCallback = null)
		{
			_errorUpdateCallback = errorUpdateCallback;
			// Profiling starts only when there is at least one definition, and its label uses the
			// first definition's source key. Otherwise the using gets null, which C# allows, and
			// nothing is disposed.
			using (AsymmetricQueryDefinitions.Count > 0 ? CrCofGlobals.ProfilingService?.Start(this, DrameVel.Cof.Interfaces.Profiling.ProfilingTimeType.Measurable, "Asymmetric: execute query plan for " + AsymmetricQueryDefinitions[0].SourceDataProviderKey) : null)
			{
				CrQueryViewStateCapture queryViewStateCapture = new CrQueryViewStateCapture(_sourceQueryView);
				queryViewStateCapture.CaptureState();

                var messageManagerBase = _sourceQueryView.QueryView.getMessageManagerBase();
                messageManagerBase.deactivateMessageCollecting();


                // Taken once before any definition runs, so every definition gets the same hash.
                int initialQueryViewStateHash = queryViewStateCapture.ToString().GetHashCode();
                try
                {

                    foreach (CrAsymmetricQueryDefinition asymmetricQueryDefinition in AsymmetricQueryDefinitions)
                    {
                        asymmetricQueryDefinition.QueryViewStateHash = initialQueryViewStateHash;
                        // Restored before each definition, so query changes made for one
                        // definition do not carry over to the next.
                        queryViewStateCapture.RestoreState();
                        if (asymmetricQueryDefinition.Type == CrAsymmetricQueryType.DrillDown)
                        {
                            _drillDownQueryBuilder.CreateQuery(_sourceQueryView, asymmetricQueryDefinition);
                        }

                        if (_sourceQueryView != null)
                        {
                            // A new cache is made for each definition, with its error event wired
                            // to the callback.
                            _temporaryCache = CreateResultSetCache(_sourceQueryView);
                            foreach (IDataPoint dataPoint in asymmetricQueryDefinition.DataPointDefinitions)
                            {
                                // A point that fails the ErrorHandler check gets the Error state,
                                // and no cell is read for it.
                                if (ErrorHandler.Check(dataPoint).Count > 0)
                                {
                                    dataPoint.ValueType = CreValueType.Unknown;
                                    dataPoint.Value = DataPointState.Error;
                                    dataPoint.IsCalculated = true;
                                    continue;
                                }

                                var bicsResultSetCell = _temporaryCache.GetDataCell(dataPoint);
                                if (bicsResultSetCell != null)
                                {
                                    dataPoint.ValueType = CrBicsResultSetHelper.GetCellValueType(bicsResultSetCell);
                                    // Date cells keep their formatted text; other cells store the
                                    // value from GetCellValue.
                                    if (dataPoint.ValueType == CreValueType.Date)
                                    {
                                        dataPoint.Value = bicsResultSetCell.getFormattedValue();
                                    }
                                    else
                                    {
                                        dataPoint.Value = CrBicsResultSetHelper.GetCellValue(bicsResultSetCell, true);
                                        // Currency unit and format string are set only for data
                                        // cells; other cell kinds keep their earlier values.
                                        if (bicsResultSetCell is dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell dataCell)
                                        {
                                            dataPoint.CurrencyUnit = dataCell.getFormattedCurrencyUnitScaling();

                                            dataPoint.FormatString = CrBicsResultSetHelper.GetCellFormat(bicsResultSetCell, _sourceQueryView.DataProvider.ShowUnitsInAsyFormulaMode, null, null, _sourceQueryView.DataProvider.ShowScalingFactorInAsyFormulaMode);
                                        }
                                    }
                                    // Each branch marks the point calculated, whether it got a
                                    // value, an error or no data.
                                    dataPoint.IsCalculated = true;
                                }
                                else
                                {
                                    // No cell was found for the point, so it is marked
                                    // NoDataAvailable.
                                    dataPoint.ValueType = CreValueType.Unknown;
                                    dataPoint.Value = DataPointState.NoDataAvailable;
                                    dataPoint.IsCalculated = true;
                                }
                            }
                            // Set only inside the null check on the source query view.
                            asymmetricQueryDefinition.Executed = true;
                        }
                    }
                }
                finally
                {
                    // Runs even when a definition throws, so the query view is restored and
                    // message collecting is switched back on.
                    queryViewStateCapture.RestoreState();
					messageManagerBase.activateMessageCollecting();
                }
            }
		}

        /// <summary>
        /// Virtual so a subclass can supply its own cache; each cache's UpdateErrorOccurred is
        /// forwarded to the Execute callback.
        /// </summary>
        internal virtual CrAsymmetricResultSetCache CreateResultSetCache(CrQueryView targetQueryView)
		{
			CrAsymmetricResultSetCache cache = new CrAsymmetricResultSetCache(targetQueryView);
			cache.UpdateErrorOccurred += Cache_UpdateErrorOccurred;
			return cache;
		}

		private void Cache_UpdateErrorOccurred(object sender, string[] e)
		{
			// Does nothing when Execute received no callback.
			_errorUpdateCallback?.Invoke(e);
		}

		/// <summary>
		/// Unhooks the handler from the latest cache and drops the callback, so later events from
		/// that cache reach nothing.
		/// </summary>
		public void Dispose()
		{
			if (_temporaryCache != null)
				_temporaryCache.UpdateErrorOccurred -= Cache_UpdateErrorOccurred;
			_temporaryCache = null;
			_errorUpdateCallback = null;
		}
	}
}

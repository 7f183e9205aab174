/*
 * Rebuilds this result set from the provider result set and then applies post-processing on top of
 * it. setup() works out the size and state, refreshes the axes and data cells, runs drill
 * operations, break hierarchy, zero suppression and sorting, and checks whether a delta update is
 * still valid. It ends by flagging exceptions, list calculation and result aggregations as
 * changed. applyPostProcessing then runs a fixed sequence, and only while the state is
 * DATA_AVAILABLE. The sequence is resets, node condensation, exceptions before and after list
 * calculation, visual selection, result visibility and result aggregations. The changed/set flag
 * pairs are shared by these steps and decide which steps rerun, and sortTuples acts on the
 * resortTuples flag that applyPostProcessing leaves behind.
 */
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.legacy;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using IUnmodifiableList = dramevel.ip.bi.@base.application.@base.IUnmodifiableList;
using State = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset
{
    public partial class ResultSet : dramevel.ip.bi.@base.@event.EventSource, IResultSetBaseInt, IResultSetBase, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet, dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.@event.IEventSourceBase, dramevel.ip.bi.@base.application.@base.impl.IDestructible, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestorBase, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSetDeltaUpdate
    {
        /// <summary>
        /// Reloads everything from providerResultSet and returns the data cell count when the final
        /// state has data, otherwise 0. It also returns 0 early when drilling leaves the provider
        /// failed or with access problems.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int setup()
        {
            // The data cell container is created on the first call and reused afterwards, unless
            // the delta-update branch below replaces it.
            if (dataCells == null)
            {
                dataCells = new RsDataCells(this);
            }
            // The cached axis detail accessors and alert thresholds belong to the previous data,
            // so they are dropped before the refresh.
            axisDetailsAccessColumns = null;
            axisDetailsAccessRows = null;
            maxAlertThreshold = null;
            alertThresholds = null;
            unmodifiableAlertThreshold = null;
            // A provider with limit support reports the size directly. Otherwise the size is
            // computed from the axis tuple counts, and only when the provider state has data. If
            // neither applies, resultSetSize keeps its previous value.
            if ((object)providerResultSetLimitSupport != null)
            {
                resultSetSize = providerResultSetLimitSupport.getResultSetSize(providerResultSet);
            }
            else if (providerResultSet.getState().hasData())
            {
                IProviderRsAxis providerAxis;
                int rowCount;
                // Uses the tuple-counting interface when the axis offers it, otherwise the size of
                // the axis tuple list. The columns axis is handled the same way.
                if ((object)(providerAxis = providerResultSet.getAxis(Axis.ROWS)) is IProviderRsIteratorForTuplesSupport rowsTuplesSupport)
                {
                    rowCount = rowsTuplesSupport.countTuples();
                }
                else
                {
                    rowCount = providerAxis.getTuples().size();
                }
                int columnCount;
                if ((object)(providerAxis = providerResultSet.getAxis(Axis.COLUMNS)) is IProviderRsIteratorForTuplesSupport columnsTuplesSupport)
                {
                    columnCount = columnsTuplesSupport.countTuples();
                }
                else
                {
                    columnCount = providerAxis.getTuples().size();
                }
                // Size is rows times columns only when both are non-zero. For example, 10 rows and
                // 4 columns give 40, 0 rows and 4 columns give 4, 10 rows and 0 columns give 10,
                // and both empty give 0.
                if (columnCount > 0 && rowCount > 0)
                {
                    resultSetSize = rowCount * columnCount;
                }
                else if (columnCount > 0)
                {
                    resultSetSize = columnCount;
                }
                else
                {
                    resultSetSize = rowCount;
                }
            }
            // Exceeding the resolved limit overrides the provider state. The SIZE_LIMIT_EXCEEDED
            // state then skips break hierarchy, zero suppression and sorting further down.
            if (resultSetSize > queryView.getResultSetSizeLimitResolved())
            {
                resultSetState = State.SIZE_LIMIT_EXCEEDED;
            }
            else
            {
                resultSetState = providerResultSet.getState();
                // A provider that reports no state is treated as having no data.
                if ((object)resultSetState == null)
                {
                    resultSetState = State.NO_DATA_AVAILABLE;
                }
            }
            lastDataRefresh = new java.util.Date();
            // Drill support is kept only when the provider implements the drill interface,
            // otherwise it is null.
            providerDrillOperationSupport = ((!((object)providerResultSet is IProviderRsDrillOperationSupport)) ? null : ((IProviderRsDrillOperationSupport)providerResultSet));
            // deltaUpdate is a 1/0 flag. It drops to 0 if either axis is missing or the current
            // cells are not RsDataCells, and then no tuples are preserved for comparison.
            int deltaUpdate = 0;
            java.util.List previousDataCells = null;
            if (queryView != null && queryView.isDeltaUpdateEnabled() && queryView.supportsDeltaUpdate())
            {
                deltaUpdate = 1;
                if (deltaUpdate != 0 && rowsAxis != null)
                {
                    // Tuples are preserved before refreshData replaces them, so that isValidDelta
                    // can later compare the old tuples with the new ones.
                    rowsAxis.delta_preserveTuples();
                }
                else
                {
                    deltaUpdate = 0;
                }
                if (deltaUpdate != 0 && columnAxis != null)
                {
                    columnAxis.delta_preserveTuples();
                }
                else
                {
                    deltaUpdate = 0;
                }
                if (deltaUpdate != 0 && getDataCells() is RsDataCells)
                {
                    // The old cell container is kept aside and a fresh one is filled, so that
                    // dataCells.isValidDelta can compare the two afterwards.
                    previousDataCells = getDataCells();
                    dataCells = new RsDataCells(this);
                }
                else
                {
                    deltaUpdate = 0;
                }
            }
            // Both axes are refreshed before the data cells, and the start-list hierarchy is
            // applied only after all three are refreshed.
            if (rowsAxis != null)
            {
                rowsAxis.refreshData(providerResultSet);
            }
            if (columnAxis != null)
            {
                columnAxis.refreshData(providerResultSet);
            }
            dataCells.refreshData(providerResultSet);
            if (rowsAxis != null)
            {
                rowsAxis.applyHierarchyOnStartList();
            }
            if (columnAxis != null)
            {
                columnAxis.applyHierarchyOnStartList();
            }
            queryView.getConditions().checkStateAfterResultSetAccess();
            // Sync flags are set and post-processing is marked out of sync, so that
            // applyPostProcessing has work to do after this reload.
            resultSetIsInSync = true;
            resultSetChangeOnlyNewData = true;
            resultSetNewData = false;
            setPostProcessingOutOfSync();
            // Drill operations run only when data could be read.
            if ((object)getState() != State.NO_DATA_AVAILABLE && (object)getState() != State.DATA_ACCESS_PROBLEMS)
            {
                int currentDeltaUpdate = 0;
                // The provider's current delta-update flag is saved before drilling and written
                // back after it, so the flag keeps the value it had before the drill operations
                // ran.
                if ((object)providerResultSet is IProviderRsDeltaUpdateSupport)
                {
                    currentDeltaUpdate = (((IProviderRsDeltaUpdateSupport)providerResultSet).isCurrentResultSetDeltaUpdate() ? 1 : 0);
                }
                IQvDrillOperationsInternal drillOperations = queryView.getDrillOperations();
                drillOperations.execute((IResultSetBase)this, true);
                // When drilling leaves the provider in STEP_FAILED_AUTORETRY or
                // DATA_ACCESS_PROBLEMS, that state is copied and setup stops. The change flags
                // below are not set, auto retry is not reset and the saved delta flag is not
                // restored.
                if (providerResultSet != null && (((object)providerResultSet.getState() == State.STEP_FAILED_AUTORETRY) || ((object)providerResultSet.getState() == State.DATA_ACCESS_PROBLEMS)))
                {
                    resultSetState = providerResultSet.getState();
                    return 0;
                }
                resultSetIsInSync = true;
                resultSetChangeOnlyNewData = true;
                if (providerResultSet is IProviderRsDeltaUpdateSupport)
                {
                    ((IProviderRsDeltaUpdateSupport)providerResultSet).setCurrentResultSetDeltaUpdate(currentDeltaUpdate != 0);
                }
            }
            // Break hierarchy, zero suppression and unforced sorting run for every state except
            // size-limit-exceeded and data-access-problems. Zero suppression runs after break
            // hierarchy and before sorting.
            if ((object)getState() != State.SIZE_LIMIT_EXCEEDED && (object)getState() != State.DATA_ACCESS_PROBLEMS)
            {
                if (rowsAxis != null)
                {
                    rowsAxis.applyBreakHierarchy();
                }
                if (columnAxis != null)
                {
                    columnAxis.applyBreakHierarchy();
                }
                applyZeroSuppression();
                if (rowsAxis != null)
                {
                    rowsAxis.sortTuples(false);
                }
                if (columnAxis != null)
                {
                    columnAxis.sortTuples(false);
                }
            }
            // A delta stays valid only if the rows axis, the columns axis and the data cells all
            // accept it. The data cells are checked against the container saved before the
            // refresh. Any missing axis or any failed check clears the flag.
            if (deltaUpdate != 0)
            {
                if (deltaUpdate != 0 && rowsAxis != null)
                {
                    deltaUpdate &= (rowsAxis.isValidDelta() ? 1 : 0);
                }
                else
                {
                    deltaUpdate = 0;
                }
                if (deltaUpdate != 0 && columnAxis != null)
                {
                    deltaUpdate &= (columnAxis.isValidDelta() ? 1 : 0);
                }
                else
                {
                    deltaUpdate = 0;
                }
                if (deltaUpdate != 0)
                {
                    deltaUpdate &= (dataCells.isValidDelta(previousDataCells) ? 1 : 0);
                }
            }
            // Every post-processing stage is marked changed and not set, so the next
            // applyPostProcessing recomputes alerts, list calculation and aggregations from
            // scratch. Cached documents are cleared as well.
            exceptionChanged = true;
            alertLevelsSet = false;
            listCalculationChanged = true;
            listCalculationValuesSet = false;
            resultAggregationChanged = true;
            resultAggregationSet = false;
            documents = null;
            // The auto-retry state is cleared once the result set has left STEP_FAILED_AUTORETRY.
            if (isAutoRetry() && (object)getState() != State.STEP_FAILED_AUTORETRY)
            {
                resetAutoRetry();
            }
            if (getState().hasData())
            {
                return dataCells.getDataCount();
            }
            return 0;
        }

        /// <summary>
        /// Returns false without work unless the state is DATA_AVAILABLE and either post-processing
        /// is out of sync or doForce is true. Otherwise it runs all stages and returns true. The
        /// order matters: resets come first, exceptions are checked before and after list
        /// calculation, and aggregations come last so their tuples get alerts too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool applyPostProcessing(bool doForce)
        {
            int force = (doForce ? 1 : 0);
            // resortTuples is recomputed on every call and is read later by sortTuples().
            resortTuples = false;
            if ((object)getState() != State.DATA_AVAILABLE || (isPostProcessingInSync() && force == 0))
            {
                return false;
            }
            dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent = statisticsManager.startProfilingEvent("ResultSet post processing");
            resetResultAggregations(force != 0);
            resetAlertLevels(force != 0);
            resetListCalculation(force != 0);
            applyNodeCondensation();
            // The two exception passes use different check types. exceptionChanged is still true
            // for the second pass, so when the first pass ran because of exceptionChanged, the
            // second pass runs as well.
            refreshExceptions(force != 0, doListCalculation: false);
            applyListCalculation(force != 0);
            refreshExceptions(force != 0, doListCalculation: true);
            // Cleared only after both passes, so that the after-calculation pass still sees the
            // pending change.
            exceptionChanged = false;
            if (predefinedMemberListChanged || force != 0)
            {
                // A change to the predefined member list, or a forced run, requests a full resort
                // through sortTuples().
                resortTuples = true;
            }
            predefinedMemberListChanged = false;
            applyVisualSelectionState();
            applyResultVisibility();
            applyResultAggregations(force != 0);
            statisticsManager.endEvent(statisticEvent);
            // Marks the work as done, so an unforced call returns false until something sets
            // post-processing out of sync again.
            setPostProcessingInSync();
            return true;
        }

        /// <summary>
        /// Resorts both axes only when the last applyPostProcessing requested it. The axes are
        /// sorted with the flag true here, whereas setup passes false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void sortTuples()
        {
            if (resortTuples)
            {
                dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent = statisticsManager.startProfilingEvent("ResultSet resorting");
                rowsAxis.sortTuples(true);
                columnAxis.sortTuples(true);
                statisticsManager.endEvent(statisticEvent);
            }
        }

        /// <summary>
        /// Data refresh is reported as supported exactly when the provider result set implements
        /// the refresh interface.
        /// </summary>
        public virtual bool supportsDataRefresh()
        {
            return (object)providerResultSet is IProviderRsRefreshSupport;
        }

        /// <summary>
        /// Returns true only if, for every structure of the query view, the cell's member in that
        /// structure is CONTAINED in the structure's selection state. Any other intersection type
        /// returns false at once, and a query view with no structures yields true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool isDataCellUsedInSelectionState(IQvDataCellInternal dataCell)
        {
            int used = 1;
            for (int i = 0; i < ((java.util.List)queryView.getStructures()).size(); i++)
            {
                IQvStructure structure = (IQvStructure)((java.util.List)queryView.getStructures()).get(i);
                IQvStructureMember structureMember = dataCell.getStructureMember(structure);
                if ((object)((IInfoObjectMember)structureMember).containedInSelection((IComponent)structure.getSelectionState()) != dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType.CONTAINED)
                {
                    return false;
                }
            }
            return used != 0;
        }

        private bool isPostProcessingInSync()
        {
            return postProcessingInSync;
        }

        /// <summary>
        /// The condition reduces to resultAggregationChanged or listCalculationChanged, and
        /// forceReset plays no part in it. Right after setup both are true, so the aggregation
        /// tuples are removed from both axes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void resetResultAggregations(bool forceReset)
        {
            if ((resultAggregationSet && resultAggregationChanged) || resultAggregationChanged || listCalculationChanged)
            {
                rowsAxis.removeResultAggregationTuples();
                columnAxis.removeResultAggregationTuples();
                resultAggregationSet = false;
                // Marking the aggregations changed makes applyResultAggregations reinsert the
                // tuples that were just removed.
                resultAggregationChanged = true;
            }
        }

        /// <summary>
        /// Runs when forced, when the list calculation changed, or when alerts were set and
        /// exceptions changed. It clears alert info on the result set, on every non-null data cell
        /// and on every row and column tuple.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void resetAlertLevels(bool forceReset)
        {
            int force = (forceReset ? 1 : 0);
            if ((alertLevelsSet && exceptionChanged) || (force != 0 || listCalculationChanged))
            {
                resetAlertInfos();
                // This iterator is empty when all selections for one characteristic are invalid,
                // and then no cell is touched.
                java.util.Iterator iterator = getDataCellsIterator();
                while (iterator.hasNext())
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.IRsDataCellInternal dataCell = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.IRsDataCellInternal)iterator.next();
                    if (dataCell != null)
                    {
                        dataCell.resetAlertInfos();
                    }
                }
                java.util.Iterator tuplesIterator = getRowsAxis().getTuplesIterator();
                while (tuplesIterator.hasNext())
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase rowTuple = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase)tuplesIterator.next();
                    rowTuple.resetAlertInfos();
                }
                tuplesIterator = getColumnsAxis().getTuplesIterator();
                while (tuplesIterator.hasNext())
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase columnTuple = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase)tuplesIterator.next();
                    columnTuple.resetAlertInfos();
                }
                alertLevelsSet = false;
                // Setting exceptionChanged makes refreshExceptions recompute the alerts that were
                // just cleared.
                exceptionChanged = true;
            }
        }

        /// <summary>
        /// Clears list calculation values when forced, or when values were set and either list
        /// calculation or exceptions changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void resetListCalculation(bool forceReset)
        {
            int force = (forceReset ? 1 : 0);
            if (force != 0 || (listCalculationValuesSet && (listCalculationChanged || exceptionChanged)))
            {
                java.util.Iterator iterator = getDataCellsIterator();
                while (iterator.hasNext())
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.IRsDataCellInternal dataCell = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.IRsDataCellInternal)iterator.next();
                    if (dataCell != null && ((IRsDataCellBase)dataCell).getListCalculationValue() != null)
                    {
                        ((IRsDataCellBase)dataCell).resetListCalculationValue();
                        // listCalculationChanged becomes true only if at least one cell actually
                        // held a value, and that makes applyListCalculation run again.
                        listCalculationChanged = true;
                    }
                }
                listCalculationValuesSet = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void applyNodeCondensation()
        {
            dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent = statisticsManager.startProfilingEvent("Node condensation");
            rowsAxis.applyNodeCondensation();
            columnAxis.applyNodeCondensation();
            statisticsManager.endEvent(statisticEvent);
        }

        /// <summary>
        /// A check runs when forced or when exceptionChanged is set, or in the after-calculation
        /// pass when listCalculationChanged is still true, and only when data cells exist. For
        /// example, with force false, exceptionChanged false and listCalculationChanged true, the
        /// before pass is skipped but the after pass would run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void refreshExceptions(bool forceCheck, bool doListCalculation)
        {
            int force = (forceCheck ? 1 : 0);
            int afterListCalculation = (doListCalculation ? 1 : 0);
            int checkNeeded = (force != 0 || exceptionChanged) ? 1 : 0;
            checkNeeded |= (afterListCalculation == 0 || !listCalculationChanged) ? 0 : 1;
            if ((checkNeeded != 0) && containsDataCells())
            {
                string statisticEventName = ((afterListCalculation == 0) ? "Exceptions before list calculation" : "Exceptions after list calculation");
                dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent = statisticsManager.startProfilingEvent(statisticEventName);
                QvExceptionList exceptions = queryView.getExceptions();
                QvExceptionList.CheckType checkType = ((afterListCalculation == 0) ? QvExceptionList.CheckType.BEFORE_CALCULATIONS : QvExceptionList.CheckType.AFTER_CALCULATIONS);
                // The result is ORed into alertLevelsSet, so once any pass reports alerts the flag
                // stays true until a reset clears it.
                alertLevelsSet |= exceptions.checkResultSet(this, checkType);
                statisticsManager.endEvent(statisticEvent);
            }
        }

        /// <summary>
        /// Runs when the list calculation changed or a run is forced, and only when data cells
        /// exist. With native list calculation nothing is computed here, but the changed flag is
        /// still cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void applyListCalculation(bool forceReset)
        {
            int force = (forceReset ? 1 : 0);
            int calculationNeeded = ((!listCalculationChanged && force == 0) ? 0 : 1);
            if (((uint)calculationNeeded & (containsDataCells() ? 1u : 0u)) != 0)
            {
                dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent = statisticsManager.startProfilingEvent("List calculation");
                ListCalculator listCalculator = new ListCalculator(this);
                // This local holds the query view's data cells and hides the dataCells field
                // inside this method.
                IUnmodifiableList dataCells = queryView.getDataCells();
                if (!queryView.supportsNativeListCalculation())
                {
                    // Reference data for the query result is refreshed before any cell is
                    // calculated.
                    refreshQueryResultReferenceData();
                    java.util.Iterator iterator = dataCells.iterator();
                    while (iterator.hasNext())
                    {
                        IQvDataCellInternal dataCell = (IQvDataCellInternal)iterator.next();
                        int calculated = ((listCalculator.calculate(dataCell) ? 1 : 0));
                        DataCell.DetailCalculation detailCalculation = dataCell.getDetailCalculation();
                        if (calculated != 0)
                        {
                            // A rank or Olympic rank result changes the order of the values, so
                            // the axis is resorted for that cell right away.
                            if ((object)detailCalculation == DataCell.DetailCalculation.RANK || (object)detailCalculation == DataCell.DetailCalculation.RANK_OLYMPIC)
                            {
                                resortAfterListCalculation(dataCell);
                            }
                        }
                        // An OR over all cells: listCalculationValuesSet becomes true once any
                        // cell was calculated and stays true for the rest of the loop.
                        listCalculationValuesSet = ((((uint)(listCalculationValuesSet ? 1 : 0)) | ((uint)calculated)) != 0);
                    }
                }
                listCalculationChanged = false;
                statisticsManager.endEvent(statisticEvent);
            }
        }

        /// <summary>
        /// Applies the visual selection state to both axes inside one profiling event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void applyVisualSelectionState()
        {
            dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent = statisticsManager.startProfilingEvent("Visual selection state");
            rowsAxis.applyVisualSelectionState();
            columnAxis.applyVisualSelectionState();
            statisticsManager.endEvent(statisticEvent);
        }

        /// <summary>
        /// Applies result visibility to both axes inside one profiling event, after the visual
        /// selection state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void applyResultVisibility()
        {
            dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent = statisticsManager.startProfilingEvent("Result visibility");
            rowsAxis.applyResultVisibility();
            columnAxis.applyResultVisibility();
            statisticsManager.endEvent(statisticEvent);
        }

        /// <summary>
        /// Tuples are inserted only when the aggregations changed, while values are calculated when
        /// tuples were inserted or a run is forced. resultAggregationChanged is cleared at the end
        /// either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void applyResultAggregations(bool forceCalculation)
        {
            int force = (forceCalculation ? 1 : 0);
            if (resultAggregationChanged || force != 0)
            {
                dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent = statisticsManager.startProfilingEvent("Apply additional result aggregations");
                bool tuplesInserted = false;
                if (resultAggregationChanged)
                {
                    tuplesInserted |= rowsAxis.insertResultAggregationTuples();
                    tuplesInserted |= columnAxis.insertResultAggregationTuples();
                }
                if (tuplesInserted || force != 0)
                {
                    dramevel.ip.bi.@base.application.statistic.IStatisticEvent calculationEvent = statisticsManager.startProfilingEvent("Calculate aggregated values");
                    resultAggregationSet |= rowsAxis.calculateResultAggregationValues();
                    resultAggregationSet |= columnAxis.calculateResultAggregationValues();
                    statisticsManager.endEvent(calculationEvent);
                    // Newly calculated aggregation values get a full exception check, so the
                    // aggregated tuples also receive alert levels.
                    if (resultAggregationSet)
                    {
                        QvExceptionList exceptions = queryView.getExceptions();
                        alertLevelsSet |= exceptions.checkResultSet(this, QvExceptionList.CheckType.ALL);
                    }
                }
                resultAggregationChanged = false;
                statisticsManager.endEvent(statisticEvent);
            }
        }

        private void setPostProcessingInSync()
        {
            postProcessingInSync = true;
        }

        /// <summary>
        /// Returns an empty iterator when all selections for one characteristic are invalid.
        /// Otherwise it returns the iterator of the current data cell container.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual java.util.Iterator getDataCellsIterator()
        {
            if (allSelectionsForOneCharacteristicAreInvalid)
            {
                return java.util.Collections.emptyList().iterator();
            }
            return dataCells.getDataCellsIterator();
        }

        /// <summary>
        /// Clears the same three cached threshold fields that setup clears. The cells and tuples
        /// are left alone; resetAlertLevels clears those separately.
        /// </summary>
        public virtual void resetAlertInfos()
        {
            maxAlertThreshold = null;
            alertThresholds = null;
            unmodifiableAlertThreshold = null;
        }
    }
}

/*
 * Expands axis tuple elements through partial provider reads, exports view state as XML, looks up
 * data cells, wires a result set to its query view and tears it down. setupResultSet must run
 * first: it stores the manager, the query view, the provider query view and the formatters,
 * creates both axes, and settles the rounding and list-calculation modes. drillDown reads delta
 * result sets from the provider for each pair of axis details, merges the returned tuples into the
 * axis through addDrillTuples, and fills cells through fillProviderDataCells. The flag
 * allSelectionsForOneCharacteristicAreInvalid is set by requiresProviderAccess and makes the cell
 * getters return null or an empty list. destroy drops the provider references and destroys the
 * axes and data cells.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using java;
using java.io;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.legacy;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.bundle.bics.classic;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using IKVM.Attributes;
using DrillState = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset {
    public partial class ResultSet : EventSource, IResultSetBaseInt, IResultSetBase, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet, IStateSerializer, IStateDomReader, IStateDomWriter, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.@event.IEventSourceBase, dramevel.ip.bi.@base.application.@base.impl.IDestructible, IVariableRequestorBase, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSetDeltaUpdate {
        /// <summary>
        /// Expands elementX into child tuples. When the operation's drill state is COLLAPSED, only
        /// the current cell count is stored in resultSetSize, and the server state is synchronized
        /// if the axis hierarchy is active; no provider read is done on that path. Any other state
        /// runs a delta read whose tuples and cells are merged into this result set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 167, 148, 112, 209, 112, 172, 117, 203, 163, 103, 107, 208, 171, 177, 118, 144, 103, 103, 168, 106, 170, 175, 170, 146, 208, 114, 125, 173, 127, 3, 109, 193, 109, 193, 112, 163, 108, 105, 169, 103, 105, 142, 101, 52, 169, 132, 101, 201, 159, 15, 107, 163, 255, 8, 71, 120, 195, 127, 13, 105, 101, 142, 120, 115, 237, 59, 233, 73, 168, 177, 114, 142, 136, 101, 114, 119, 173, 109, 129, 240, 55, 233, 79, 126, 142, 168, 98, 98, 162, 103, 101, 110, 137, 111, 99, 99, 167, 168, 99, 108, 229, 69, 180, 115, 201, 135, 138, 114, 125, 173, 109, 193, 112,
130, 108, 105, 105, 105, 142, 101, 52, 169, 100, 101, 174, 108, 176, 114, 142, 136, 101, 114, 119, 173, 109, 161, 240, 54, 233, 159, 188, 236, 160, 85, 108, 239, 69, 172, 172, 159, 39, 102, 135, 159, 18, 242, 70, 127, 43, 135 })]
        public virtual void drillDown(IQvDrillOperationInternal drillOperation, IRsAxisTupleElement elementX, DrillState newDrillState) {
            // Clears the provider's current delta-update flag before either branch runs, for any
            // provider that supports it.
            if (providerResultSet is IProviderRsDeltaUpdateSupport) {
                ((IProviderRsDeltaUpdateSupport)providerResultSet).setCurrentResultSetDeltaUpdate(false);
            }
            if (((IQvDrillOperation) drillOperation).getDrillState() == DrillState.COLLAPSED) {
                // A snapshot of the same count that size() returns.
                resultSetSize = getAvailableDataCellCount();
                if (elementX.getAxis().getAxis().isHierarchyActive()) {
                    queryView.synchronizeServerStateForDrillDown();
                }
            } else {
                // The cast runs before the support check, so elementX must be an
                // RsAxisTupleElement or the cast fails.
                RsAxisTupleElement rsAxisTupleElement = (RsAxisTupleElement) elementX;
                // Without delta support this throws UnsupportedOperationException before any axis
                // or detail list is changed.
                if (!supportsDeltaOperations()) {
                    throw Throwable.__unmap(new UnsupportedOperationException("No Delta Operation Support!"));
                }
                queryView.synchronizeServerStateForDrillDown();
                // This event covers the whole delta read and merge and is ended only after the
                // null cells are completed.
                IStatisticEvent statisticEvent = statisticsManager.startEvent(IStatisticEventTypes.GET_RESULT_SET);
                // Only EXPANDED and DRILL_DOWN are accepted as target states here; any other state
                // raises a program error.
                if (newDrillState != DrillState.EXPANDED && newDrillState != DrillState.DRILL_DOWN) {
                    BicsProgrammErrorException.fly();
                    throw Throwable.__unmap(new BicsProgrammErrorException());
                }
                RsAxisTupleBase firstTuple = rsAxisTupleElement.getFirstTuple();
                IRsAxisCommon axis = firstTuple.getAxis();
                IQvAxisInternal axis2 = axis.getAxis();
                // The new details record the operation, the element and the target state. They are
                // appended to this axis's detail list, so the symmetric pass below and later
                // drills see them.
                RsAxisCharacteristicsDetails newDetails = new RsAxisCharacteristicsDetails(drillOperation, rsAxisTupleElement, newDrillState);
                RsAxisDetailsAccess axisDetailsAccess = getAxisDetailsAccess(axis2);
                axisDetailsAccess.getDetails().add(newDetails);
                RsAxisDetailsAccess orthogonalAxisDetailsAccess = getOrthogonalAxisDetailsAccess(axis2);
                // The orthogonal axis must already hold at least one detail; entry 0 is the
                // partner for the primary read and for each symmetric read.
                if (orthogonalAxisDetailsAccess.getDetails().size() < 1) {
                    BicsProgrammErrorException.fly();
                    throw Throwable.__unmap(new BicsProgrammErrorException());
                }
                IStatisticEvent statisticEvent2 = statisticsManager.startEvent(IStatisticEventTypes.GET_PROVIDER_RESULT_SET);
                // True is passed only for this first read; every later read in this method passes
                // false.
                IProviderResultSet providerResultSet = readResultSetDetails(true, newDetails, (RsAxisCharacteristicsDetails)orthogonalAxisDetailsAccess.getDetails().@get(0));
                statisticsManager.endEvent(statisticEvent2);
                // On an autoretry step failure or a data access problem, the provider state is
                // copied into resultSetState and the method stops before any tuple or cell is
                // touched.
                if (providerResultSet.getState() == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.STEP_FAILED_AUTORETRY || providerResultSet.getState() == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.DATA_ACCESS_PROBLEMS) {
                    resultSetState = providerResultSet.getState();
                    return;
                }
                // A false result from checkResultSetDelta stops the drill with whatever has been
                // merged so far.
                if (!checkResultSetDelta(providerResultSet)) {
                    return;
                }
                IProviderRsAxis axis3 = providerResultSet.getAxis(axis2.getAxisName());
                List tuples;
                // Providers with iterator support are read through an inclusive range: a count of
                // 5 gives the range 0 to 4. A count of 0 leaves tuples null.
                if (axis3 is IProviderRsIteratorForTuplesSupport iProviderRsIteratorForTuplesSupport) {
                    int num = iProviderRsIteratorForTuplesSupport.countTuples();
                    if (num != 0L) {
                        ArrayList arrayList = new ArrayList(num);
                        Iterator tupleRangeIterator = iProviderRsIteratorForTuplesSupport.getTupleRangeIterator(0, num - 1);
                        while (tupleRangeIterator.hasNext()) {
                            arrayList.add((IProviderRsAxisTuple) tupleRangeIterator.next());
                        }
                        tuples = arrayList;
                    } else {
                        tuples = null;
                    }
                } else {
                    tuples = axis3.getTuples();
                }
                // An empty answer means the element has no children, so it is marked LEAF and no
                // cells are filled.
                if (tuples == null || tuples.size() == 0L) {
                    rsAxisTupleElement.setNewDrillState(DrillState.LEAF);
                    return;
                }
                // addDrillTuples returns the new axis tuples, which are used below for reparenting
                // and cell filling.
                List resultList = axis.addDrillTuples(newDrillState, rsAxisTupleElement, tuples);
                // In symmetric mode, an element that is not first in its tuple (index above 0)
                // gets no result list, so the reparenting is skipped and fillProviderDataCells
                // receives null.
                if (rsAxisTupleElement.getIndex() > 0 && axis2.hasSymmetricDrillMode()) {
                    resultList = null;
                }
                // Under a break hierarchy, new tuples whose first element sits at or below the
                // drilled element's display level are reattached to the drilled element's parent
                // and their level is reset. For example, a child at level 3 under an element at
                // level 2 moves to that element's parent. The drilled element's child range is
                // then cleared.
                if (rsAxisTupleElement.getCharacteristic().isHierarchyAssigned() && ((IQvCharacteristic) rsAxisTupleElement.getCharacteristic()).getHierarchy().hasBreakHierarchyForResultSetAccess() && resultList != null) {
                    Iterator iterator2 = resultList.iterator();
                    while (iterator2.hasNext()) {
                            RsAxisTupleBase temp = (RsAxisTupleBase)iterator2.next();
                            if (temp.getElement(0).getDisplayLevel() >= rsAxisTupleElement.getDisplayLevel())
                            {
                                temp.getElement(0).setParentElement(rsAxisTupleElement.getParent());
                                temp.getElement(0).resetDisplayLevel();
                            }
                    }
                    rsAxisTupleElement.setNodeChildTupleRange(null, null);
                }
                fillProviderDataCells(providerResultSet, axis2.getAxisName(), resultList);
                // Each further orthogonal detail, from index 1 onward, needs its own read for the
                // same new details; these cells are filled with a null tuple list.
                if (orthogonalAxisDetailsAccess.getDetails().size() > 1) {
                    Iterator iterator2 = orthogonalAxisDetailsAccess.getDetails().iterator();
                    iterator2.next();
                    while (iterator2.hasNext()) {
                        statisticEvent2 = statisticsManager.startEvent(IStatisticEventTypes.GET_PROVIDER_RESULT_SET);
                        providerResultSet = readResultSetDetails(false, newDetails, (RsAxisCharacteristicsDetails)iterator2.next());
                        statisticsManager.endEvent(statisticEvent2);
                        if (!checkResultSetDelta(providerResultSet)) {
                            return;
                        }
                        fillProviderDataCells(providerResultSet, axis2.getAxisName(), null);
                    }
                }
                // With more than two details in symmetric mode, the new drill is combined with
                // every existing detail except the first entry and itself. CompareTo decides the
                // driver. Negative: this element is drilled again with otherDetails as context.
                // Positive: the other operation's element is drilled with newDetails as context
                // and its start list is copied from otherDetails. Zero: the pair is skipped.
                if (axis2.hasSymmetricDrillMode() && axisDetailsAccess.getDetails().size() > 2) {
                    Iterator iterator3 = axisDetailsAccess.getDetails().iterator();
                    iterator3.next();
                    ArrayList newDetailsList = new ArrayList();
                    while (iterator3.hasNext()) {
                        RsAxisCharacteristicsDetails otherDetails = (RsAxisCharacteristicsDetails)iterator3.next();
                        if (otherDetails != newDetails) {
                            int num2 = ((IComparable) drillOperation).CompareTo(otherDetails.operation);
                            RsAxisTupleElement axisTupleElementToDrillFrom = null;
                            RsAxisCharacteristicsDetails newDetailsToSymmetricDrill = null;
                            if (num2 != 0) {
                                if (num2 < 0) {
                                    axisTupleElementToDrillFrom = rsAxisTupleElement;
                                    newDetailsToSymmetricDrill = new RsAxisCharacteristicsDetails(drillOperation, rsAxisTupleElement, newDrillState, otherDetails);
                                } else {
                                    axisTupleElementToDrillFrom = (RsAxisTupleElement)otherDetails.operation.getAxisTupleElement(this);
                                    newDetailsToSymmetricDrill = new RsAxisCharacteristicsDetails(otherDetails.operation, axisTupleElementToDrillFrom, newDrillState, newDetails);
                                    newDetailsToSymmetricDrill.fillStartList(otherDetails);
                                }
                            }
                            // Each combination repeats the primary pattern: read against
                            // orthogonal entry 0, add tuples, fill cells, then read every
                            // remaining orthogonal detail.
                            if (newDetailsToSymmetricDrill != null) {
                                newDetailsList.add(newDetailsToSymmetricDrill);
                                statisticEvent2 = statisticsManager.startEvent(IStatisticEventTypes.GET_PROVIDER_RESULT_SET);
                                providerResultSet = readResultSetDetails(false, newDetailsToSymmetricDrill, (RsAxisCharacteristicsDetails)orthogonalAxisDetailsAccess.getDetails().@get(0));
                                statisticsManager.endEvent(statisticEvent2);
                                if (!checkResultSetDelta(providerResultSet)) {
                                    return;
                                }
                                axis3 = providerResultSet.getAxis(axis2.getAxisName());
                                ArrayList list;
                                if (axis3 is IProviderRsIteratorForTuplesSupport iProviderRsIteratorForTuplesSupport2) {
                                    // Unlike the first read, this path always builds a list, even
                                    // when the count is zero.
                                    int num3 = iProviderRsIteratorForTuplesSupport2.countTuples();
                                    ArrayList arrayList2 = new ArrayList(num3);
                                    Iterator tupleRangeIterator2 = iProviderRsIteratorForTuplesSupport2.getTupleRangeIterator(0, num3 - 1);
                                    while (tupleRangeIterator2.hasNext()) {
                                        arrayList2.add((IProviderRsAxisTuple) tupleRangeIterator2.next());
                                    }
                                    list = arrayList2;
                                } else {
                                    list = new ArrayList(axis3.getTuples());
                                }
                                axis.addDrillTuples(newDrillState, axisTupleElementToDrillFrom, list);
                                fillProviderDataCells(providerResultSet, axis2.getAxisName(), null);
                                if (orthogonalAxisDetailsAccess.getDetails().size() > 1) {
                                    Iterator iterator2 = orthogonalAxisDetailsAccess.getDetails().iterator();
                                    iterator2.next();
                                    while (iterator2.hasNext()) {
                                    statisticEvent2 = statisticsManager.startEvent(IStatisticEventTypes.GET_PROVIDER_RESULT_SET);
                                    providerResultSet = readResultSetDetails(false, newDetailsToSymmetricDrill, (RsAxisCharacteristicsDetails)iterator2.next());
                                    statisticsManager.endEvent(statisticEvent2);
                                    if (!checkResultSetDelta(providerResultSet)) {
                                        return;
                                    }
                                    fillProviderDataCells(providerResultSet, axis2.getAxisName(), null);
                                    }
                                }
                            }
                        }
                    }
                    // The new details are appended only after the loop, so the list that iterator3
                    // walks is not changed during the iteration.
                    if (!newDetailsList.isEmpty()) {
                        axisDetailsAccess.getDetails().addAll(newDetailsList);
                    }
                }
                // Called once after all reads, so cells that no read filled are completed
                // together.
                dataCells.completeNullCells(false);
                statisticsManager.endEvent(statisticEvent);
                // Node condensation applies only to EXPANDED at drill level 1 or lower, on a
                // non-symmetric axis whose hierarchy condenses nodes. After zero suppression, an
                // element with exactly one non-leaf child (first child equals last child) has that
                // child expanded recursively with the same operation, so a chain of single
                // children opens in one call.
                if (newDrillState == DrillState.EXPANDED && ((IQvDrillOperation) drillOperation).getDrillLevel() <= 1 && !rsAxisTupleElement.getFirstTuple().getAxis().getAxis().hasSymmetricDrillMode() && ((IQvCharacteristic) rsAxisTupleElement.getCharacteristic()).getHierarchy().getNodeCondensation()) {
                    applyZeroSuppression();
                    drillOperation.setCondensationElement(rsAxisTupleElement);
                    if (rsAxisTupleElement.hasChildren() && rsAxisTupleElement.getFirstChild() == rsAxisTupleElement.getLastChild() && rsAxisTupleElement.getFirstChild().getDrillState() != DrillState.LEAF) {
                        drillDown(drillOperation, rsAxisTupleElement.getFirstChild(), DrillState.EXPANDED);
                    }
                }
                // Tuples are re-sorted when the rows axis hierarchy is active, or when the
                // element's hierarchy exists without a break for result set access.
                if (rowsAxis.getAxis().isHierarchyActive() || (rsAxisTupleElement.getCharacteristic().isHierarchyAssigned() && ((IQvCharacteristic) rsAxisTupleElement.getCharacteristic()).getHierarchy() != null && !((IQvCharacteristic) rsAxisTupleElement.getCharacteristic()).getHierarchy().hasBreakHierarchyForResultSetAccess())) {
                    axis.sortTuples(false);
                }
            }
        }

        /// <summary>
        /// Builds a DOM with root BICS_VIEW, writes the state into it with the optional column and
        /// row restrictions, and serializes it to the stream using the same mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 170, 32, 107, 107, 104 })]
        public virtual void getStateXml(OutputStream outputStream, long mode, IRsAxisTupleElement columnsRestriction, IRsAxisTupleElement rowsRestriction) {
            IDomWriter domWriter = DomReaderWriterFactory.createDomWriter("BICS_VIEW");
            writeStateIntoDom(domWriter, mode, columnsRestriction, rowsRestriction);
            domWriter.writeXml(outputStream, mode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 170, 100, 107, 174 })]
        public virtual bool hasVariables() {
            // Returns false when no provider variable requestor is set.
            return providerVariableRequestor != null && providerVariableRequestor.hasVariables();
        }

        public virtual IQueryViewInternal getSelector() {
            return queryView;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 169, 213, 107, 162 })]
        public virtual IRsDataCellBase getDataCell(IRsAxisTuple columnTuple, IRsAxisTuple rowTuple) {
            // When requiresProviderAccess has found that all selections for one characteristic are
            // invalid, no cell is served and the result is null.
            if (allSelectionsForOneCharacteristicAreInvalid) {
                return null;
            }
            return dataCells.getDataCell((RsAxisTupleBase)columnTuple, (RsAxisTupleBase)rowTuple);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 164, 244, 107, 130 })]
        public virtual IRsDataCellInternal getDataCell(int index) {
            // Uses the same gate as the tuple-based lookup; otherwise the cell is read by flat
            // index from the matrix data.
            if (allSelectionsForOneCharacteristicAreInvalid) {
                return null;
            }
            return ((IRsMatrixData) dataCells).getDataCellInternal(index);
        }

        [LineNumberTable(231)]
        static ResultSet() {
            // A shared empty unmodifiable list, created once for the class.
            emptyUnmodifiableThresholdList = Collections.unmodifiableList(new ArrayList(0));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 108, 232, 160, 110, 235, 69, 235, 159, 141 })]
        public ResultSet() {
            // Both modes start at initial, so the first setupResultSet resolves them from
            // application properties. A mode already moved off initial is kept on later setups.
            dataCellRoundingMode = IResultSetBaseInt.DataCellRoundingMode.initial;
            listCalculationCompatibilityMode = IResultSetBaseInt.ListCalculationCompatibilityMode.initial;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 186, 103, 145, 166, 103, 118, 134, 113, 113, 113, 113, 135, 107, 172, 114, 146, 172, 112, 123, 118, 107, 101, 235, 69, 112, 123, 118, 107, 123, 107, 101, 171 })]
        public virtual void setupResultSet(IRsResultSetManagerBase manager, IQueryViewInternal queryView, IProviderQueryView providerQueryView) {
            // The query view and all formatters are assigned before the axes and the cell
            // formatter are built, because those builders are passed this result set.
            this.manager = manager;
            statisticsManager = queryView.getApplication().getStatisticManagerBase();
            setPostProcessingOutOfSync();
            this.queryView = queryView;
            numberFormatter = queryView.getApplication().getSettings().createNumberFormatter();
            updateNumberFormatter();
            calendarDayFormatter = queryView.getApplication().getCalendarDayFormatter();
            timeSpanFormatter = queryView.getApplication().getTimeSpanFormatter();
            dateTimeFormat = queryView.getApplication().getDateTimeFormatter();
            booleanFormatter = queryView.getApplication().getBooleanFormatter();
            this.providerQueryView = providerQueryView;
            // The size-limit support is optional and stays unset for providers that do not offer
            // it.
            if (providerQueryView is IProviderResultSetSizeLimitSupport) {
                providerResultSetLimitSupport = (IProviderResultSetSizeLimitSupport)providerQueryView;
            }
            rowsAxis = RsAxis.createRsAxis(this, queryView.getRowsAxis());
            columnAxis = RsAxis.createRsAxis(this, queryView.getColumnsAxis());
            dataCellFormatter = new RsDataCellFormatter(this);
            // The rounding property value X, in any case, selects optimized rounding. Any other
            // value, or a missing property, selects standard rounding.
            if (dataCellRoundingMode == IResultSetBaseInt.DataCellRoundingMode.initial) {
                string stringValue = getQueryView().getApplication().getProperties().getStringValue(Registrator.PROPERTY_BICS_USE_OPTIMIZED_ROUNDING);
                if (stringValue != null && java.lang.String.instancehelper_equalsIgnoreCase(stringValue, "X")) {
                    dataCellRoundingMode = IResultSetBaseInt.DataCellRoundingMode.optimized;
                } else {
                    dataCellRoundingMode = IResultSetBaseInt.DataCellRoundingMode.standard;
                }
            }
            // C selects compatible mode and S selects skipSummation, case-insensitively; any other
            // value or a missing property selects standard.
            if (listCalculationCompatibilityMode == IResultSetBaseInt.ListCalculationCompatibilityMode.initial) {
                string stringValue2 = getQueryView().getApplication().getProperties().getStringValue(Registrator.PROPERTY_BICS_LIST_CALC_COMPATIBLE);
                if (stringValue2 != null && java.lang.String.instancehelper_equalsIgnoreCase(stringValue2, "C")) {
                    listCalculationCompatibilityMode = IResultSetBaseInt.ListCalculationCompatibilityMode.compatible;
                } else if (stringValue2 != null && java.lang.String.instancehelper_equalsIgnoreCase(stringValue2, "S")) {
                    listCalculationCompatibilityMode = IResultSetBaseInt.ListCalculationCompatibilityMode.skipSummation;
                } else {
                    listCalculationCompatibilityMode = IResultSetBaseInt.ListCalculationCompatibilityMode.standard;
                }
            }
        }

        /// <summary>
        /// Drops all provider references, marks the result set as out of sync, destroys the axes
        /// and data cells, and then runs the base teardown last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 236, 103, 103, 103, 103, 102, 103, 103, 135, 107, 107, 107, 103, 167, 107, 107, 135, 102 })]
        public override void destroy() {
            providerResultSet = null;
            providerResultSetLimitSupport = null;
            providerDrillOperationSupport = null;
            resultSetIsInSync = false;
            setPostProcessingOutOfSync();
            providerVariableRequestor = null;
            providerResultSet = null;
            providerQueryView = null;
            // Both axes are created together in setupResultSet, so the check on rowsAxis is used
            // for both.
            if (rowsAxis != null) {
                rowsAxis.destroy();
                columnAxis.destroy();
                rowsAxis = null;
                columnAxis = null;
            }
            if (dataCells != null) {
                dataCells.destroy();
                dataCells = null;
            }
            base.destroy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 161, 21, 150, 145, 107, 162, 162 })]
        public virtual bool requiresProviderAccess() {
            // Returns true only when the result set is out of sync and the change is not limited
            // to new data. As a side effect it refreshes the invalid-selection flag. For example,
            // an out-of-sync view whose validation produces an empty selection sets the flag and
            // returns false, and the cell getters then return null or an empty list.
            if (!resultSetIsInSync && !resultSetChangeOnlyNewData) {
                allSelectionsForOneCharacteristicAreInvalid = queryView.validationResultProducesEmptySelectionState();
                if (allSelectionsForOneCharacteristicAreInvalid) {
                    return false;
                }
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 162, 168, 107, 102, 112, 101, 149 })]
        public virtual void refreshData() {
            if (supportsDataRefresh()) {
                // The result set is marked out of sync before the provider refreshes, so it
                // already counts as stale while the provider reloads.
                setOutOfSync();
                ((IProviderRsRefreshSupport)providerResultSet).refreshData();
                return;
            }
            // Raised for any provider without refresh support.
            BicsProgrammErrorException.fly();
            throw Throwable.__unmap(new BicsProgrammErrorException("Refresh of result set not supported!"));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 163, 254, 107, 162 })]
        public virtual IRsDataCellInternal getQueryResultReferenceDataCell(IQvDataCell dataCell) {
            // Returns null when no reference data map has been set; otherwise the cell is looked
            // up by the query view cell.
            if (queryResultReferenceData == null) {
                return null;
            }
            return (IRsDataCellInternal)queryResultReferenceData.@get(dataCell);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1402)]
        public virtual int size() {
            // Counts the cells that are available, not the product of the axis sizes.
            return getAvailableDataCellCount();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(IIII)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/datacells/IRsDataCellInternal;>;")]
        [LineNumberTable(new byte[] { 165, 33, 107, 168 })]
        public virtual List getDataCells(int columnFrom, int rowFrom, int columnTo, int rowTo) {
            // Returns an immutable empty list when selections are invalid; otherwise the column
            // and row bounds are passed unchanged to the cell store.
            if (allSelectionsForOneCharacteristicAreInvalid) {
                return Collections.emptyList();
            }
            return dataCells.getDataCells(columnFrom, rowFrom, columnTo, rowTo);
        }
    }
}

/*
 * Fills in part of the result set's interface surface: factory methods that hand out fresh tuple
 * elements, fixed answers for the result-set type and clipping support, mode setters, and
 * delta-update calls that reach the provider result set only when it implements the optional
 * delta-update interface. The explicit interface members at the end all forward to the public
 * members of the same name. This lets several interfaces with the same method name but different
 * return types be served by one implementation, and the object returned is widened to each
 * interface's type.
 */
using System.Runtime.CompilerServices;

using java.util;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset {
    public partial class ResultSet : EventSource, IResultSetBaseInt, IResultSetBase, IResultSet, IStateSerializer, IStateDomReader, IStateDomWriter, IQvContext, IContext, IEventSource, IDocumentsEnabled, IRsAlertContext, IVariableRequestor, IEventListener, ISessionBoundObject, IEventSourceBase, IDestructible, IVariableRequestorBase, IResultSetDeltaUpdate {
        /// <summary>
        /// Creates a new instance on every call and keeps no reference to it, so each caller owns
        /// the element it gets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RsAxisTupleElement allocateRsAxisTupleElement() {
            return new RsAxisTupleElement();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RsAxisTupleElementDataEntry allocateRsAxisTupleElementDataEntry() {
            return new RsAxisTupleElementDataEntry();
        }

        public virtual void activateWindow(int columnFrom, int rowFrom, int columnCount, int rowCount) {}

        public virtual bool supportsClipping() {
            return false;
        }

        public virtual IRsResultSetManager getManager() {
            return manager;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IQueryView.ResultSetType getType() {
            // Reports OBJECTS whatever the result set's current state.
            return IQueryView.ResultSetType.OBJECTS;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString() {
            // Yields an empty string unless postProcessingInSync is true, so createToString only
            // runs once post-processing is in sync.
            return !postProcessingInSync ? "" : ResultSetStatics.createToString(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Set getChangedAndNotInitialDataCells() {
            // Delegates to the data-cell container, which decides which cells count as changed and
            // not initial.
            return dataCells.getChangedAndNotInitialDataCells();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isCurrentResultSetDeltaUpdate() {
            // The type test short-circuits, so a provider without delta-update support gives false
            // and the cast only runs on a provider that passed the test.
            return providerResultSet is IProviderRsDeltaUpdateSupport && ((IProviderRsDeltaUpdateSupport) providerResultSet).isCurrentResultSetDeltaUpdate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void resetCurrentResultSetDeltaUpdate() {
            // A provider without delta-update support makes this a no-op rather than an error.
            if (providerResultSet is IProviderRsDeltaUpdateSupport) {
                ((IProviderRsDeltaUpdateSupport) providerResultSet).resetCurrentResultSetDeltaUpdate();
            }
        }

        /// <summary>
        /// Stored without validation; a null mode is kept as given.
        /// </summary>
        public virtual void setDataCellRoundingMode(IResultSetBaseInt.DataCellRoundingMode mode) {
            dataCellRoundingMode = mode;
        }

        public virtual void setListCalculationCompatibility(IResultSetBaseInt.ListCalculationCompatibilityMode mode) {
            listCalculationCompatibilityMode = mode;
        }

        public virtual IResultSetBaseInt.ListCalculationCompatibilityMode getListCalculationCompatibility() {
            return listCalculationCompatibilityMode;
        }

        /// <summary>
        /// Forwards to the class's own allocateRsDataCell; the result is widened to
        /// IRsDataCellInternal.
        /// </summary>
        IRsDataCellInternal IResultSetBaseInt.allocateRsDataCell() {
            return allocateRsDataCell();
        }

        /// <summary>
        /// Same lookup as the public two-index getDataCell, returned under the base interface's
        /// narrower cell type.
        /// </summary>
        IRsDataCellBase IResultSetBase.getDataCell(int i1, int i2) {
            return getDataCell(i1, i2);
        }

        IRsAxisBase IResultSetBase.getRowsAxis() {
            return getRowsAxis();
        }

        IRsAxisBase IResultSetBase.getColumnsAxis() {
            return getColumnsAxis();
        }

        /// <summary>
        /// Shares getRowsAxis with the IResultSetBase version above, so callers through either
        /// interface get the same axis object, typed as IRsAxis here and IRsAxisBase there.
        /// </summary>
        IRsAxis IResultSet.getRowsAxis() {
            return getRowsAxis();
        }

        IRsAxis IResultSet.getColumnsAxis() {
            return getColumnsAxis();
        }

        IRsAxis IResultSet.getAxis(Axis a) {
            return getAxis(a);
        }

        /// <summary>
        /// Passes the single index straight through; no range check is made at this level.
        /// </summary>
        IRsDataCell IResultSet.getDataCell(int i) {
            return getDataCell(i);
        }

        IRsDataCell IResultSet.getDataCell(int i1, int i2) {
            return getDataCell(i1, i2);
        }

        IRsDataCell IResultSet.getDataCell(IRsAxisTuple irat1, IRsAxisTuple irat2) {
            return getDataCell(irat1, irat2);
        }

        IQueryView IQvContext.getQueryView() {
            return getQueryView();
        }

        /// <summary>
        /// IQvContext declares getSelector with an IQueryView return type; it and the ISelector
        /// version below both call the same getSelector, so one object serves both contexts.
        /// </summary>
        IQueryView IQvContext.getSelector() {
            return getSelector();
        }

        ISelector IContext.getSelector() {
            return getSelector();
        }
    }
}

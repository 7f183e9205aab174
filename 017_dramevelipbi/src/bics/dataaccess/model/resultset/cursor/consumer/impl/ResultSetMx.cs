/*
 * Implements a cursor-style result set that exposes one reusable data cell object and two axes,
 * all fed by a provider object passed to the constructor. The constructor asks the provider for
 * two axis providers and one data cell provider, wraps them in RsAxisMx and RsDataCellMx, and then
 * hands itself back to the provider. getData rebuilds the cell access from the query view and
 * refreshes the provider, the column axis, the row axis and the data cell in that order. It then
 * marks the set in sync and clears the cursor position and the cached cell count. Change
 * notifications only clear the in-sync flag, so the reload waits for the next getData call, and
 * getDataCell moves the single shared cell to a new column and row instead of creating a cell per
 * position.
 */
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl
{
    using System;

    /// <summary>
    /// Serves as query-view result set, state serializer, selector context, alert context and event
    /// listener in one object; the explicit interface members below forward to the public methods
    /// of the same name, which declare wider return types.
    /// </summary>
    public sealed class ResultSetMx : java.lang.Object, IResultSetMx, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IResultSetBase, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet, dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor, dramevel.ip.bi.@base.@event.IEventListener
    {
        /// <summary>
        /// Column and row of the position the shared data cell currently shows; -1 means no
        /// position, so the first getDataCell call repositions the cell. getData resets both to -1
        /// after each reload.
        /// </summary>
        private int dataCursorColumnIndex = -1;
        private int dataCursorRowIndex = -1;
        /// <summary>
        /// Cached cell count computed by getAvailableDataCellCount; -1 means not yet computed.
        /// getData resets it to -1 so the count is recomputed from the refreshed axes.
        /// </summary>
        private int bsq = -1;

        /// <summary>
        /// Map handed out by getCurrencyUnitContainer; created once with the object and cleared by
        /// neither destroy nor getData.
        /// </summary>
        private readonly java.util.Map currencyUnitContainer = new java.util.HashMap();

        /// <summary>
        /// Supplies the clipping windows read in getData; destroy leaves this reference in place.
        /// </summary>
        private readonly dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManager manager;

        private dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal queryView;
        private dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderResultSetMx provider;
        /// <summary>
        /// Obtained from the application settings in the constructor; updateNumberFormatter sets
        /// its negative prefix and suffix.
        /// </summary>
        private dramevel.ip.bi.@base.service.formatter.INumberFormatterBase numberFormatter;

        private readonly dramevel.ip.bi.@base.service.formatter.IBooleanFormatter booleanFormatter;

        private dramevel.ip.bi.@base.service.formatter.ICalendarDayFormatter calendarDayFormatter;
        private dramevel.ip.bi.@base.service.formatter.ITimeSpanFormatter timeSpanFormatter;
        private dramevel.ip.bi.@base.service.formatter.IDateTimeFormatter dateTimeFormatter;
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellFormatter dataCellFormatter;
        /// <summary>
        /// Built from the query view in the constructor and built again in every getData call that
        /// reloads; getDataCell uses it to find the query-view cell for a pair of tuples.
        /// </summary>
        private dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvDataCellAccess dataCellAccess;
        private RsAxisMx columnAxis;
        private RsAxisMx rowAxis;
        /// <summary>
        /// Single cell object reused for every position; getDataCell repositions it, so a reference
        /// obtained earlier shows whichever position was requested last.
        /// </summary>
        private RsDataCellMx dataCell;
        /// <summary>
        /// Written from outside through setState; getData clears it to null before reloading, and
        /// getState reports NO_DATA_AVAILABLE instead of it when every selection of one
        /// characteristic is invalid.
        /// </summary>
        private dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State state;
        /// <summary>
        /// Clipping window taken from the manager in getData, set only when the manager holds
        /// exactly one window and null otherwise.
        /// </summary>
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsClippingWindow activeClipping = null;
        /// <summary>
        /// Active exceptions that matched this result set at the last reload; null when the query
        /// view had no exceptions, which getValidExceptions and checkExceptions treat as nothing to
        /// report.
        /// </summary>
        private RsExceptionList exceptionsValidityList;
        /// <summary>
        /// False until a getData reload completes; onEvent and every notify method clear it, and
        /// getData returns at once while it is true.
        /// </summary>
        private bool inSyncWithModel;
        /// <summary>
        /// Set in getData from the query view's validation; while true, the cell count is 0 and the
        /// state reads NO_DATA_AVAILABLE.
        /// </summary>
        private bool allSelectionsForOneCharacteristicAreInvalid;

        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet.getRowsAxis() => this.getRowsAxis();

        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet.getColumnsAxis() => this.getColumnsAxis();

        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet.getDataCell(int column, int row) => this.getDataCell(column, row);

        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet.getDataCell(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple columnTuple, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple rowTuple) => this.getDataCell(columnTuple, rowTuple);

        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleDataCellDetails dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet.getDataCellDetails() => this.getDataCellDetails();

        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getQueryView() => this.getQueryView();

        dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector() => this.getSelector();

        public void updateNumberFormatter()
        {
            dramevel.ip.bi.@base.application.@base.SignPresentation presentation = this.queryView.getSignPresentation();
            if (presentation == dramevel.ip.bi.@base.application.@base.SignPresentation.BEFORE_NUMBER)
            {
                this.numberFormatter.setNegativePrefix("-");
                this.numberFormatter.setNegativeSuffix("");
            }
            else if (presentation == dramevel.ip.bi.@base.application.@base.SignPresentation.AFTER_NUMBER)
            {
                this.numberFormatter.setNegativePrefix("");
                this.numberFormatter.setNegativeSuffix("-");
            }
            else
            {
                // Presentations other than the three handled ones return early and leave the
                // affixes as they were.
                if (presentation != dramevel.ip.bi.@base.application.@base.SignPresentation.BRACKETS)
                {
                    return;
                }
                this.numberFormatter.setNegativePrefix("(");
                this.numberFormatter.setNegativeSuffix(")");
            }
        }

        public dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal getQueryView()
        {
            return this.queryView;
        }

        /// <summary>
        /// Rebuilds the exception list from the query view's exceptions, keeping those that are
        /// active and whose checkResultSet accepts this result set. It runs at the end of getData,
        /// after the axes and cell are refreshed. With no exceptions or an empty list the field
        /// becomes null; with exceptions of which none pass, it becomes an empty list.
        /// </summary>
        private void initializeExceptions()
        {
            // The exceptions are cast to ModifiableList to read their size and iterate them.
            if (this.queryView.getExceptions() != null && ((dramevel.ip.bi.@base.application.@base.impl.ModifiableList)this.queryView.getExceptions()).size() > 0)
            {
                this.exceptionsValidityList = new RsExceptionList(this.queryView);
                java.util.Iterator iterator = ((dramevel.ip.bi.@base.application.@base.impl.ModifiableList)this.queryView.getExceptions()).iterator();
                while (iterator.hasNext())
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvException exception = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvException)(object)iterator.next();
                    // isActive is tested first, so checkResultSet runs only for active exceptions.
                    if (exception.isActive() && exception.checkResultSet((IResultSetMx)(object)this))
                    {
                        this.exceptionsValidityList.add((object)new RsExceptionList.ExceptionEntry(exception));
                    }
                }
            }
            else
            {
                this.exceptionsValidityList = null;
            }
        }

        /// <summary>
        /// Refresh support depends on the provider's type: only a provider that also implements
        /// IProviderRsRefreshSupport allows refreshData.
        /// </summary>
        public bool supportsDataRefresh()
        {
            return this.provider is dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsRefreshSupport;
        }

        /// <summary>
        /// Clearing the flag defers the work; nothing reloads until the next getData call.
        /// </summary>
        public void setOutOfSync()
        {
            this.inSyncWithModel = false;
        }

        /// <summary>
        /// Moves the shared cell to the given position and returns it; a call with the current
        /// position returns the cell without any lookup. Otherwise each axis supplies the tuple for
        /// its index, except that an empty axis yields a null tuple, so a result with no rows still
        /// yields cells by column. Indexes go straight to getTuple, so callers must keep them
        /// inside each non-empty axis.
        /// </summary>
        public dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsDataCellBase getDataCell(int column, int row)
        {
            if (column != this.dataCursorColumnIndex || row != this.dataCursorRowIndex)
            {
                // Recording the position here is what lets a repeated call with the same indexes
                // skip the lookup.
                this.dataCursorColumnIndex = column;
                this.dataCursorRowIndex = row;
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple rowTuple = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple)null;
                dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisBase rowsAxis = this.getRowsAxis();
                if (rowsAxis.size() > 0)
                {
                    rowTuple = rowsAxis.getTuple(row);
                }
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple colTuple = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple)null;
                dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisBase colAxis = this.getColumnsAxis();
                if (colAxis.size() > 0)
                {
                    colTuple = colAxis.getTuple(column);
                }
                // Either tuple may be null here when its axis is empty.
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell qvDataCell = this.dataCellAccess.getQvDataCell(colTuple, rowTuple);
                // The cell is told of the move in three steps that keep this order: prepare, then
                // the new position, tuples and query-view cell, then postprocessing.
                this.dataCell.prepareCursorChange();
                this.dataCell.notifyAxisCursorChange(column, row, colTuple, rowTuple, qvDataCell);
                this.dataCell.postprocessCursorChange();
            }
            return (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsDataCellBase)this.dataCell;
        }

        public dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisBase getRowsAxis()
        {
            return (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisBase)this.rowAxis;
        }

        public dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisBase getColumnsAxis()
        {
            return (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisBase)this.columnAxis;
        }

        /// <summary>
        /// size, containsDataCells and getResultSetSize all go through this count, so they report 0
        /// in the same cases.
        /// </summary>
        public int size()
        {
            return this.getAvailableDataCellCount();
        }

        /// <summary>
        /// Returns 0 when the selections are invalid or the state is SIZE_LIMIT_EXCEEDED or
        /// DATA_ACCESS_PROBLEMS. Otherwise it returns the product of the row and column data
        /// counts, cached in bsq: 12 data rows and 5 data columns give 60 until the next reload
        /// resets the cache. An axis with a data count of 0 makes the product 0.
        /// </summary>
        public int getAvailableDataCellCount()
        {
            if (this.allSelectionsForOneCharacteristicAreInvalid || this.state == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.SIZE_LIMIT_EXCEEDED || this.state == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.DATA_ACCESS_PROBLEMS)
            {
                return 0;
            }
            // The state tests come before the cache, so a state set through setState takes effect
            // without clearing bsq.
            if (this.bsq == -1)
            {
                this.bsq = this.getRowsAxis().getDataCount() * this.getColumnsAxis().getDataCount();
            }
            return this.bsq;
        }

        /// <summary>
        /// A null tuple stands for index 0 on its axis: a column tuple at axis index 3 with a null
        /// row tuple reads cell (3, 0).
        /// </summary>
        public dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsDataCellBase getDataCell(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple columnTuple, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple rowTuple)
        {
            int column = columnTuple == null ? 0 : columnTuple.getAxisIndex();
            int row = rowTuple == null ? 0 : rowTuple.getAxisIndex();
            return this.getDataCell(column, row);
        }

        public IRsAxisTupleDataCellDetailsMx getDataCellDetails()
        {
            return (IRsAxisTupleDataCellDetailsMx)null;
        }

        /// <summary>
        /// The query view doubles as the selector of this context.
        /// </summary>
        public dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getSelector()
        {
            return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView)this.queryView;
        }

        /// <summary>
        /// Order matters here: the number formatter must exist before updateNumberFormatter runs,
        /// the cell access is initialised before any cell lookup, and the provider gives two
        /// separate axis providers, columns first and rows second, then one cell provider. No data
        /// is loaded; inSyncWithModel starts false, so the first getData call loads.
        /// </summary>
        public ResultSetMx(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManager manager, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal queryview, dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderResultSetMx provider)
        {
            this.manager = manager;
            this.queryView = queryview;
            this.provider = provider;
            this.numberFormatter = queryview.getApplication().getSettings().createNumberFormatter();
            this.updateNumberFormatter();
            this.booleanFormatter = queryview.getApplication().getBooleanFormatter();
            this.calendarDayFormatter = queryview.getApplication().getCalendarDayFormatter();
            this.timeSpanFormatter = queryview.getApplication().getTimeSpanFormatter();
            this.dateTimeFormatter = queryview.getApplication().getDateTimeFormatter();
            this.dataCellFormatter = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellFormatter)new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.cell.RsDataCellFormatter((IResultSetMx)this);
            this.dataCellAccess = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvDataCellAccess((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal)queryview);
            this.dataCellAccess.initialize();
            dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsAxisMx providerColsAxisModel = this.provider.createAxisProvider();
            this.columnAxis = new RsAxisMx(this, dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS, providerColsAxisModel);
            dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsAxisMx providerRowsAxisModel = this.provider.createAxisProvider();
            this.rowAxis = new RsAxisMx(this, dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS, providerRowsAxisModel);
            dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsDataCellMx providerDataCell = this.provider.createDataCellProvider();
            this.dataCell = new RsDataCellMx((IResultSetMx)this, providerDataCell);
            // The provider is handed this result set last, once the axes and the cell exist.
            this.provider.setResultSet((IResultSetMx)this);
        }

        /// <summary>
        /// Releases the cell, the provider and both axes through their own destroy methods, then
        /// drops the references. Call it at most once, and use no other method afterwards, since
        /// the provider, the axes, the cell access and the query view are then null.
        /// </summary>
        public void destroy()
        {
            if (this.dataCell != null)
            {
                this.dataCell.destroy();
            }
            this.provider.destroy();
            this.provider = (dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderResultSetMx)null;
            this.columnAxis.destroy();
            this.columnAxis = (RsAxisMx)null;
            this.rowAxis.destroy();
            this.rowAxis = (RsAxisMx)null;
            this.state = (dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State)null;
            this.numberFormatter = (dramevel.ip.bi.@base.service.formatter.INumberFormatterBase)null;
            this.calendarDayFormatter = (dramevel.ip.bi.@base.service.formatter.ICalendarDayFormatter)null;
            this.timeSpanFormatter = (dramevel.ip.bi.@base.service.formatter.ITimeSpanFormatter)null;
            this.dateTimeFormatter = (dramevel.ip.bi.@base.service.formatter.IDateTimeFormatter)null;
            this.dataCellFormatter = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellFormatter)null;
            this.dataCellAccess = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvDataCellAccess)null;
            this.queryView = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal)null;
            this.activeClipping = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsClippingWindow)null;
            this.exceptionsValidityList = (RsExceptionList)null;
        }

        public dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType getType()
        {
            return dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView.ResultSetType.CURSOR;
        }

        /// <summary>
        /// Loads data only when out of sync; a second call with no change notification in between
        /// returns at once. The state is cleared first. If the query view's validation finds every
        /// selection of one characteristic invalid, it returns without loading and stays out of
        /// sync, so each later call repeats the check.
        /// </summary>
        public void getData()
        {
            if (this.inSyncWithModel)
            {
                return;
            }
            this.state = (dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State)null;
            this.allSelectionsForOneCharacteristicAreInvalid = this.queryView.validationResultProducesEmptySelectionState();
            if (this.allSelectionsForOneCharacteristicAreInvalid)
            {
                return;
            }
            // A clipping window is kept only when exactly one exists; with none or several,
            // activeClipping becomes null.
            if (this.manager.getClippingCount() == 1)
            {
                this.activeClipping = this.manager.getClipping(0);
            }
            else
            {
                this.activeClipping = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsClippingWindow)null;
            }
            // Server synchronization runs before the cell access is rebuilt and before any
            // refresh.
            this.queryView.synchronizeServerState();
            this.dataCellAccess = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvDataCellAccess((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal)this.getQueryView());
            this.dataCellAccess.initialize();
            // The provider is refreshed before the axis and cell wrappers built on its axis and
            // cell providers.
            this.provider.refreshData();
            this.columnAxis.refreshData();
            this.rowAxis.refreshData();
            this.dataCell.refreshData();
            // The cursor reset makes the next getDataCell reposition the cell, and bsq -1 forces a
            // new count from the refreshed axes.
            this.inSyncWithModel = true;
            this.dataCursorColumnIndex = -1;
            this.dataCursorRowIndex = -1;
            this.bsq = -1;
            // Runs last so the exception checks see the refreshed axes and cell.
            this.initializeExceptions();
        }

        /// <summary>
        /// With a refresh-capable provider, marks the set out of sync and then asks the provider to
        /// refresh; the reload into axes and cell happens in the next getData. Any other provider
        /// leads to a BicsProgrammErrorException.
        /// </summary>
        public void refreshData()
        {
            if (this.supportsDataRefresh())
            {
                this.setOutOfSync();
                ((dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsRefreshSupport)this.provider).refreshData();
            }
            else
            {
                dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
                throw new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Refresh of result set not supported!");
            }
        }

        /// <summary>
        /// The invalid-selection flag takes precedence; otherwise the stored state, which is null
        /// from the start of a getData reload until setState is called.
        /// </summary>
        public dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State getState()
        {
            if (this.allSelectionsForOneCharacteristicAreInvalid)
            {
                return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.NO_DATA_AVAILABLE;
            }
            return this.state;
        }

        public void setState(dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State state)
        {
            this.state = state;
        }

        public bool isInSync()
        {
            return this.inSyncWithModel;
        }

        /// <summary>
        /// Sets the flag without loading, so a following getData call returns at once with whatever
        /// data is present.
        /// </summary>
        public void setInSync()
        {
            this.inSyncWithModel = true;
        }

        public dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManager getManager()
        {
            return this.manager;
        }

        /// <summary>
        /// Any axis other than COLUMNS, null included, yields the row axis.
        /// </summary>
        public dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis)
        {
            if (axis == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS)
            {
                return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis)this.columnAxis;
            }
            return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis)this.rowAxis;
        }

        public void activateWindow(int columnFrom, int rowFrom, int columnCount, int rowCount)
        {
        }

        public java.util.List getDataCells()
        {
            throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
        }

        public java.util.List getDataCells(int columnFrom, int rowFrom, int columnTo, int rowTo)
        {
            throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
        }

        /// <summary>
        /// Iterates over all cells starting at flat index 0.
        /// </summary>
        public java.util.Iterator getDataCellsIterator()
        {
            return (java.util.Iterator)new RsDataCellIteratorMx(this, 0);
        }

        /// <summary>
        /// Turns inclusive bounds into counts: columns 2 to 5 and rows 0 to 9 give a window of 4
        /// columns and 10 rows starting at (2, 0).
        /// </summary>
        public java.util.Iterator getDataCellsIterator(int columnFrom, int rowFrom, int columnTo, int rowTo)
        {
            return (java.util.Iterator)new RsDataCellIteratorWindowMx(this, columnFrom, rowFrom, columnTo - columnFrom + 1, rowTo - rowFrom + 1);
        }

        /// <summary>
        /// Maps a flat index in row-major order: with 5 columns, index 12 is column 12 % 5 = 2 and
        /// row 12 / 5 = 2. With an empty column axis the index is used as the row and the column is
        /// 0. The divisor is the column axis size, not its data count.
        /// </summary>
        public dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell getDataCell(int index)
        {
            int size = this.columnAxis.size();
            if (size == 0)
            {
                return this.getDataCell(0, index);
            }
            return this.getDataCell(index % size, index / size);
        }

        public bool containsDataCells()
        {
            if (this.size() > 0)
            {
                return true;
            }
            return false;
        }

        public long getResultSetSize()
        {
            return (long)this.size();
        }

        /// <summary>
        /// Both cursor indexes are -1 before the first cell access and after each reload.
        /// </summary>
        public int getDataCursorColumnIndex()
        {
            return this.dataCursorColumnIndex;
        }

        public int getDataCursorRowIndex()
        {
            return this.dataCursorRowIndex;
        }

        /// <summary>
        /// Null unless the last reload found exactly one clipping window.
        /// </summary>
        public dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsClippingWindow getActiveClipping()
        {
            return this.activeClipping;
        }

        public bool supportsClipping()
        {
            return true;
        }

        public java.util.Set getInvalidChangedDataCells()
        {
            throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
        }

        public java.util.Set getInvalidChangedDataCellsExt()
        {
            return (java.util.Set)null;
        }

        public java.util.Set getChangedDataCells()
        {
            return (java.util.Set)null;
        }

        public void resetChangedDataCells()
        {
        }

        public bool hasNewValues()
        {
            return false;
        }

        public bool checkNewValues()
        {
            return false;
        }

        public bool checkNewValues(bool noMessages)
        {
            return false;
        }

        public dramevel.ip.bi.@base.service.xml.IDomReader getStateDomReader(long mode)
        {
            return (dramevel.ip.bi.@base.service.xml.IDomReader)null;
        }

        public string getStateXml(long mode)
        {
            return (string)null;
        }

        public void getStateXml(java.io.OutputStream outputStream, long mode)
        {
        }

        public void setStateByXml(string xml)
        {
            throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
        }

        public void setStateByXml(java.io.InputStream inputStream)
        {
            throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
        }

        public void setStateByXml(dramevel.ip.bi.@base.service.xml.IDomReader reader)
        {
            throw java.lang.Throwable.__unmap((Exception)new java.lang.UnsupportedOperationException());
        }

        public bool supportsSetState()
        {
            return false;
        }

        public bool readStateFromDom(dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState)
        {
            return false;
        }

        public void writeStateIntoDom(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode)
        {
        }

        public dramevel.ip.bi.@base.service.xml.IDomReader getStateDomReader(long mode, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement columnsRestriction, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement rowsRestriction)
        {
            return (dramevel.ip.bi.@base.service.xml.IDomReader)null;
        }

        public string getStateXml(long mode, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement columnsRestriction, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement rowsRestriction)
        {
            return (string)null;
        }

        public void getStateXml(java.io.OutputStream outputStream, long mode, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement columnsRestriction, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement rowsRestriction)
        {
        }

        public string getDefaultVariableVariantContextName()
        {
            return (string)null;
        }

        public dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType getDefaultVariableVariantContextType()
        {
            return (dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType)null;
        }

        public dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor getVariableProcessor()
        {
            return (dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor)null;
        }

        public bool hasVariables()
        {
            return false;
        }

        /// <summary>
        /// Null rather than an empty list when the query view had no exceptions at the last reload.
        /// </summary>
        public java.util.List getValidExceptions()
        {
            if (this.exceptionsValidityList != null)
            {
                return this.exceptionsValidityList.getValidExceptions();
            }
            return (java.util.List)null;
        }

        /// <summary>
        /// Does nothing without an exception list; otherwise the list checks the tuple against its
        /// entries.
        /// </summary>
        public void checkExceptions(IRsAxisTupleMx tuple)
        {
            if (this.exceptionsValidityList == null)
            {
                return;
            }
            this.exceptionsValidityList.checkExceptions(tuple);
        }

        public int countAlerts()
        {
            return 0;
        }

        public java.util.List getAlertThresholds()
        {
            return (java.util.List)null;
        }

        public dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel getMaxAlertLevel()
        {
            return (dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel)null;
        }

        public dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold getMaxAlertThreshold()
        {
            return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold)null;
        }

        public dramevel.ip.bi.@base.@event.EventRegistrationEnumeration getEventRegistrations()
        {
            return (dramevel.ip.bi.@base.@event.EventRegistrationEnumeration)null;
        }

        public void registerEventListener(dramevel.ip.bi.@base.@event.EventType eventType, dramevel.ip.bi.@base.@event.IEventListener listener)
        {
        }

        public void unregisterEventListener(dramevel.ip.bi.@base.@event.EventType eventType, dramevel.ip.bi.@base.@event.IEventListener listener)
        {
        }

        public dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResourceList getDocuments()
        {
            return (dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResourceList)null;
        }

        public bool hasDocuments()
        {
            return false;
        }

        public void getAuthorizationDescription(java.io.OutputStream outputStream)
        {
        }

        public java.util.Date getDataAccessDate()
        {
            return (java.util.Date)null;
        }

        /// <summary>
        /// The value comes from the provider only when it also implements
        /// IProviderResultSetDetails; otherwise null.
        /// </summary>
        public java.util.Date getDataUpToDateness()
        {
            if (this.provider is dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetDetails)
            {
                dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetDetails provider = (dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetDetails)this.provider;
                return provider.getDataUpToDateness();
            }
            return (java.util.Date)null;
        }

        /// <summary>
        /// Same type test as getDataUpToDateness, for the maximum value.
        /// </summary>
        public java.util.Date getMaximumDataUpToDateness()
        {
            if (this.provider is dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetDetails)
            {
                return ((dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetDetails)this.provider).getMaximumDataUpToDateness();
            }
            return (java.util.Date)null;
        }

        public bool hasInvalidChangedDataCells()
        {
            return false;
        }

        public bool applyPostProcessing(bool doForce)
        {
            return false;
        }

        public void applyZeroSuppression()
        {
        }

        public void drillDown(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvDrillOperationInternal drillOperation, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement element, dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState newDrillState)
        {
        }

        public bool requiresProviderAccess()
        {
            return false;
        }

        public bool supportsDeltaLoad()
        {
            return false;
        }

        public bool supportsDeltaOperations()
        {
            return false;
        }

        public dramevel.ip.bi.@base.service.formatter.ICalendarDayFormatter getCalendarDayFormatter()
        {
            return this.calendarDayFormatter;
        }

        public dramevel.ip.bi.@base.service.formatter.IDateTimeFormatter getDateTimeFormatter()
        {
            return this.dateTimeFormatter;
        }

        public dramevel.ip.bi.@base.service.formatter.INumberFormatterBase getNumberFormatter()
        {
            return this.numberFormatter;
        }

        public dramevel.ip.bi.@base.service.formatter.IBooleanFormatter getBooleanFormatter()
        {
            return this.booleanFormatter;
        }

        public dramevel.ip.bi.@base.service.formatter.ITimeSpanFormatter getTimeSpanFormatter()
        {
            return this.timeSpanFormatter;
        }

        public dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellFormatter getDataCellFormatter()
        {
            return this.dataCellFormatter;
        }

        /// <summary>
        /// Returns the map itself, so entries added by one caller are seen by every later caller.
        /// </summary>
        public java.util.Map getCurrencyUnitContainer()
        {
            return this.currencyUnitContainer;
        }

        /// <summary>
        /// Every event, whatever its type, only marks the set out of sync; the reload waits for
        /// getData.
        /// </summary>
        public void onEvent(dramevel.ip.bi.@base.@event.IEvent @event)
        {
            this.setOutOfSync();
        }

        /// <summary>
        /// Each notify method from here on does the same: it marks the set out of sync so the next
        /// getData reloads everything, whatever changed.
        /// </summary>
        public void notifyPredefinedMembersListChange()
        {
            this.setOutOfSync();
        }

        public void notifyDataChanged()
        {
            this.setOutOfSync();
        }

        public void notifyDocumentsChange()
        {
            this.setOutOfSync();
        }

        public void notifyGenericStateChanged()
        {
            this.setOutOfSync();
        }

        public void notifyPostProcessing()
        {
            this.setOutOfSync();
        }

        public void notifyVariablesSubmit()
        {
            this.setOutOfSync();
        }

        public void notifyZeroSuppression()
        {
            this.setOutOfSync();
        }

        public void notifyExceptionChange()
        {
            this.setOutOfSync();
        }

        public void notifyExceptionChange(dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvException exception)
        {
            this.setOutOfSync();
        }

        public void notifyListCalculationChange()
        {
            this.setOutOfSync();
        }

        public void notifyResultAggregationChange()
        {
            this.setOutOfSync();
        }

        public bool hasChangedLockState()
        {
            return false;
        }

        public bool checkNewLines(bool autoSubmit, bool noMessages, bool fillDefault, bool includeChanged)
        {
            return false;
        }

        public java.util.Set getDataEntryNewDataCells()
        {
            return (java.util.Set)null;
        }

        public void removeDataEntryNewDataCells()
        {
        }

        public bool isAutoRetry()
        {
            return false;
        }

        public void resetAutoRetry()
        {
        }

        /// <summary>
        /// The text is built by ResultSetStatics from this result set.
        /// </summary>
        public override string ToString()
        {
            return dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.ResultSetStatics.createToString((IResultSetMx)this);
        }

        public void sortTuples()
        {
        }
    }
}

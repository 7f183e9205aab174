/*
 * Presents a table-design view of a query result as a result set. Cell and axis lookups go through
 * the table design engine's view, and nearly everything else is forwarded to the legacy result set
 * held by the manager's legacy query view. The manager given to the constructor is shared with
 * every axis, tuple and cell wrapper created here. Row and column axes are wrapped lazily and
 * cached. Data cells are built per request: virtual cells when a view tuple has a virtual element,
 * otherwise wrappers around a legacy cell found by mapping view positions back to original tuple
 * indices.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.resultset
{
	using Base = dramevel.ip.bi.@base;
	using Axis = dramevel.ip.bi.bics.dataaccess.@base.constants.Axis;
	using QvException = dramevel.ip.bi.bics.dataaccess.@base.constants.QvException;
	using ResultSet = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet;
	using TdResultSetView = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdResultSetView;
	using TdEventHandler = dramevel.ip.bi.bicsmodules.tabledesign.api.queryview.TdEventHandler;
	using IQueryView = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;
	using IRsAlertContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext;
	using IRsAxisTupleDataCellDetails = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleDataCellDetails;
	using IRsAxisTupleElement = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;
	using IRsDataCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell;
	using IRsDataCellFormatter = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellFormatter;
	using TdAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis;
	using ITableDesignRsDataCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsDataCell;
	using ITableDesignRsAxisTuple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple;
	using ITableDesignResultSet = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignResultSet;
	using ITableDesignQueryView = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignQueryView;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
	using IDocumentsEnabled = dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled;
	using IObjectProviderAccess = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess;
	using ResultSetStatics = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.ResultSetStatics;
	using IStateDomReader = dramevel.ip.bi.@base.service.xml.IStateDomReader;
	using IStateDomWriter = dramevel.ip.bi.@base.service.xml.IStateDomWriter;
	using IStateSerializer = dramevel.ip.bi.@base.service.xml.IStateSerializer;
	using Date = java.util.Date;
	using List = java.util.List;
	using ArrayList = java.util.ArrayList;
	using Set = java.util.Set;
	using Iterator = java.util.Iterator;
	using TableDesignManager = dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;
	using IVariableProcessor = dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor;
	using VariantContextType = dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType;
	using IVariableRequestor = dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor;

	/// <summary>
	/// INTERNALLY USED - DO NOT USE
	/// 
	/// </summary>
	public class TableDesignResultSet : TdEventHandler, ITableDesignResultSet, IStateSerializer, IStateDomReader, IStateDomWriter, Base.@event.IEventSource, IDocumentsEnabled, IRsAlertContext, IVariableRequestor, IObjectProviderAccess
	{
		/// <summary>
		/// List view over all data cells. It stores no cells and resolves each element through
		/// getDataCell(int) on access, so its contents follow the current axes.
		/// </summary>
		private readonly DataCellList datal0 = null;

		/// <summary>
		/// Captured from the legacy query view in the constructor and replaced by setResultSet.
		/// Only ToString reads it; the other members fetch the legacy result set anew through
		/// getLegacyResultSet.
		/// </summary>
		private IResultSet rs = null;

		/// <summary>
		/// Source of the engine, the legacy query view and the query view, and handed to every
		/// axis, tuple and cell wrapper built here.
		/// </summary>
		private readonly TableDesignManager tdm = null;

		/// <summary>
		/// Row and column axis wrappers, created on first request by getRowsAxis and
		/// getColumnsAxis.
		/// </summary>
		private TableDesignRsAxis rowsAxis = null;

		private TableDesignRsAxis colsAxis = null;

		/// <summary>
		/// Only COLUMNS and ROWS are accepted; any other value throws IllegalArgumentException.
		/// </summary>
		public virtual TableDesignRsAxis getAxis(Axis axis)
		{
			if (axis == Axis.COLUMNS)
			{
				return getColumnsAxis();
			}
			if (axis == Axis.ROWS)
			{
				return getRowsAxis();
			}
			throw new java.lang.IllegalArgumentException();
		}

		/// <summary>
		/// Converts with toAxis and then applies the same two-value dispatch.
		/// </summary>
		public virtual TableDesignRsAxis getAxis(TdAxis axis)
		{
			return getAxis(axis.toAxis());
		}

		/// <summary>
		/// Looked up through the manager on each call rather than cached, and the cast requires the
		/// legacy query view to implement IRsResultSetManagerSimple.
		/// </summary>
		private IResultSet getLegacyResultSet()
		{
			return ((IRsResultSetManagerSimple)tdm.getLegacyQueryView()).getResultSet();
		}

		public virtual TableDesignRsAxis getColumnsAxis()
		{
			// The first call wraps the legacy columns axis present at that moment, and later calls
			// return that same wrapper.
			if (colsAxis == null)
			{
				colsAxis = new TableDesignRsAxis(getLegacyResultSet().getColumnsAxis(), tdm);
			}
			return colsAxis;
		}

		public virtual TableDesignRsAxis getRowsAxis()
		{
			if (rowsAxis == null)
			{
				// Same lazy caching as the columns axis: the first call fixes which legacy rows
				// axis is wrapped.
				rowsAxis = new TableDesignRsAxis(getLegacyResultSet().getRowsAxis(), tdm);
			}
			return rowsAxis;
		}

		public virtual int size()
		{
			// Reports 0 when the engine says there is no data area or the legacy result set has no
			// available cells, even if both axes have tuples.
			if (tdm.getEngine().getMatrixInformation().hasNoDataArea() || getLegacyResultSet().getAvailableDataCellCount() == 0)
			{
				return 0;
			}
			// Otherwise the product of the tuple counts, so 3 row tuples and 5 column tuples give
			// 15.
			return dataCellSize();
		}

		public virtual int getAvailableDataCellCount()
		{
			return size();
		}

		private int dataCellSize()
		{
			// Multiplies tuple counts without the data-area and legacy-count checks that size()
			// applies; DataCellList uses this value directly.
			return getRowsAxis().getTuplesCount() * getColumnsAxis().getTuplesCount();
		}

		public virtual ITableDesignRsDataCell getDataCell(int column, int row)
		{
			// The engine's view translates positions in the table-design layout into tuple indices
			// of the legacy result set.
			TdResultSetView view = tdm.getEngine().getResultSetView();
			// When row and column are both at or past the axis sizes, the cell is read from the
			// legacy result set at the translated indices, and its tuples are rebuilt from the
			// legacy cell's own axis tuples rather than taken from the view axes.
			if (getRowsAxis().size() <= row && getColumnsAxis().size() <= column)
			{
				IRsDataCell dc = getLegacyResultSet().getDataCell(view.toOriginalRsTupleIndex(TdAxis.COLUMNS, column), view.toOriginalRsTupleIndex(TdAxis.ROWS, row));
				if (dc == null)
				{
					return null;
				}
				// Tuples are derived from the legacy cell here, unlike the other branch, which
				// uses the view tuples at the requested positions.
				ITdRsAxisTuple rowTuple = AbstractTableDesignRsAxisTuple.getInstance(tdm, dc.getAxisTuple(Axis.ROWS));
				ITdRsAxisTuple colTuple = AbstractTableDesignRsAxisTuple.getInstance(tdm, dc.getAxisTuple(Axis.COLUMNS));
				return new TableDesignRsDataCell(tdm, dc, (ITableDesignRsAxisTuple)rowTuple, (ITableDesignRsAxisTuple)colTuple);
			}
			else
			{
				// View tuples at the requested positions; if either axis has none there, no cell
				// is returned.
				ITdRsAxisTuple rowTuple = getRowsAxis().getTupleView(row);
				ITdRsAxisTuple colTuple = getColumnsAxis().getTupleView(column);
				if (rowTuple == null || colTuple == null)
				{
					return null;
				}
				// A virtual element on either tuple yields a virtual cell built from the view
				// tuples and positions, with no legacy lookup at all.
				if (rowTuple.getVirtualElement() != null || colTuple.getVirtualElement() != null)
				{
					// VIRTUAL DATACELLS ARE POSSIBLE
					return new TableDesignRsDataCellVirtual(tdm, rowTuple, colTuple, column, row);
				}
				else
				{
					// NO VIRTUAL DATACELLS ARE POSSIBLE
					int col = view.toOriginalRsTupleIndex(TdAxis.COLUMNS, column);
					// Both positions are translated before the legacy lookup. The resulting cell
					// pairs the legacy values with the view tuples, not with the legacy cell's
					// tuples.
					int row2 = view.toOriginalRsTupleIndex(TdAxis.ROWS, row);
					IRsDataCell dc = getLegacyResultSet().getDataCell(col, row2);
					// The legacy result set has no cell at the translated position, so none is
					// returned.
					if (dc == null)
					{
						return null;
					}
					return new TableDesignRsDataCell(tdm, dc, (ITableDesignRsAxisTuple)rowTuple, (ITableDesignRsAxisTuple)colTuple);
				}
			}
		}

		public virtual List getDataCells()
		{
			// Returns the same live list instance on every call, not a snapshot.
			return datal0;
		}

		public virtual List getDataCells(int columnFrom, int rowFrom, int columnTo, int rowTo)
		{
			// An empty result set yields an empty list for any requested range.
			if (size() == 0)
			{
				return java.util.Collections.emptyList();
			}
			// Bounds are inclusive, and capacity adds 20 percent headroom: columns 0..3 and rows
			// 0..4 give 4 × 5 = 20 cells and a capacity of 24.
			int initCapacity = (int)((columnTo - columnFrom + 1) * (rowTo - rowFrom + 1) * 1.2);
			ArrayList dcl = new ArrayList(initCapacity);
			// Cells are collected row by row, and positions without a cell add a null entry rather
			// than being skipped.
			for (int r = rowFrom; r <= rowTo; ++r)
			{
				for (int c = columnFrom; c <= columnTo; ++c)
				{
					dcl.add(getDataCell(c, r));
				}
			}
			return dcl;
		}

		public virtual ITableDesignQueryView getQueryView()
		{
			return tdm.getQueryView();
		}

		public virtual ITableDesignRsDataCell getDataCell(IRsAxisTuple columnTuple, IRsAxisTuple rowTuple)
		{
			IRsAxisTuple tmp = null;
			// Table-design tuples are unwrapped to their base tuple so the legacy result set
			// receives tuple objects it knows. Any other tuple is passed through unchanged.
			if (columnTuple is AbstractTableDesignRsAxisTuple)
			{
				tmp = ((AbstractTableDesignRsAxisTuple)columnTuple).getBaseTuple();
			}
			else
			{
				tmp = columnTuple;
			}
			IRsAxisTuple tmpRow = null;
			if (rowTuple is AbstractTableDesignRsAxisTuple)
			{
				tmpRow = ((AbstractTableDesignRsAxisTuple)rowTuple).getBaseTuple();
			}
			else
			{
				tmpRow = rowTuple;
			}
			// no try-catch exception handling, we want to keep stacktrace to eliminate also interface IRsResultSetManager!
			IRsDataCell dc = getLegacyResultSet().getDataCell(tmp, tmpRow);
			if (dc == null)
			{
				return null;
			}
			// The wrapper and its tuples come from TableDesignRsDataCell.getInstance, not from the
			// view axes as in the position-based overload.
			return TableDesignRsDataCell.getInstance(tdm, dc);
		}

		public virtual ITableDesignRsDataCell getDataCell(int index)
		{
			// Row-major flat index over the column axis size, the inverse of getDataCellIndex:
			// with 4 columns, index 10 gives column 2, row 2.
			return getDataCell(index % getColumnsAxis().size(), index / getColumnsAxis().size());
		}

		public virtual IQueryView getSelector()
		{
			return getQueryView();
		}

		/// <summary>
		/// The base event handler also receives the manager.
		/// </summary>
		public TableDesignResultSet(TableDesignManager tdm) : base(tdm)
		{
			// The list is created before tdm is assigned; this works because the list calls back
			// into this object only when it is accessed.
			datal0 = new DataCellList(this);
			rs = ((IRsResultSetManagerSimple)tdm.getLegacyQueryView()).getResultSet();
			this.tdm = tdm;
		}

		public virtual void setResultSet(IResultSet rs)
		{
			this.rs = rs;
		}

		public override string ToString()
		{
			return ResultSetStatics.createToString(rs);
		}

		/// <summary>
		/// Data entry changes are reported to the manager, which updates the engine state.
		/// </summary>
		public virtual void notifyDataEntryChange()
		{
			tdm.updateEngineState();
		}

		public override void onEvent(Base.@event.IEvent @event)
		{
			base.onEvent(@event);
		}

		public virtual long getResultSetSize()
		{
			// When the table-design size is 0, this falls back to the legacy result set's own
			// size. That size can be nonzero, for example when the engine reports no data area.
			int s = size();
			if (s == 0)
			{
				return getLegacyResultSet().getResultSetSize();
			}
			else
			{
				// Otherwise this equals size(), the product of the row and column tuple counts.
				return getAvailableDataCellCount();
			}
		}

		public virtual int getDataCellIndex(int column, int row)
		{
			// column + row × column count: column 2, row 2 with 4 columns gives 10.
			return column + row * getColumnsAxis().size();
		}

		public virtual Iterator getDataCellsIterator()
		{
			return getDataCells().iterator();
		}

		public virtual Iterator getDataCellsIterator(int columnFrom, int rowFrom, int columnTo, int rowTo)
		{
			return getDataCells(columnFrom, rowFrom, columnTo, rowTo).iterator();
		}

		public virtual object getProviderObject()
		{
			// Returns null when the legacy result set does not implement IObjectProviderAccess.
			if (getLegacyResultSet() is IObjectProviderAccess)
			{
				object provider = ((IObjectProviderAccess)getLegacyResultSet()).getProviderObject();
				// no try-catch exception handling, we want to keep stacktrace to eliminate also interface IRsResultSetManager!
				return provider;
			}
			return null;
		}

		/// <summary>
		/// From here on, members forward unchanged to the legacy result set, fetched anew on each
		/// call. Alerts, documents, variables, state and data-entry tracking therefore follow
		/// whatever result set the legacy query view holds at call time.
		/// </summary>
		public virtual IRsAxisTupleDataCellDetails getDataCellDetails()
		{
			return getLegacyResultSet().getDataCellDetails();
		}

		public virtual bool readStateFromDom(Base.service.xml.IDomReader domReader, bool defaultState)
		{
			return getLegacyResultSet().readStateFromDom(domReader, defaultState);
		}

		public virtual void writeStateIntoDom(Base.service.xml.IDomWriter domWriter, long mode)
		{
			getLegacyResultSet().writeStateIntoDom(domWriter, mode);
		}

		public virtual int countAlerts()
		{
			return getLegacyResultSet().countAlerts();
		}

		public virtual QvException.AlertLevel getMaxAlertLevel()
		{
			return getLegacyResultSet().getMaxAlertLevel();
		}

		public virtual bool hasDocuments()
		{
			return getLegacyResultSet().hasDocuments();
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold getMaxAlertThreshold()
		{
			return getLegacyResultSet().getMaxAlertThreshold();
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResourceList getDocuments()
		{
			return getLegacyResultSet().getDocuments();
		}

		public virtual bool hasVariables()
		{
			return getLegacyResultSet().hasVariables();
		}

		public virtual List getAlertThresholds()
		{
			return getLegacyResultSet().getAlertThresholds();
		}

		public virtual IVariableProcessor getVariableProcessor()
		{
			return getLegacyResultSet().getVariableProcessor();
		}

		public virtual VariantContextType getDefaultVariableVariantContextType()
		{
			return getLegacyResultSet().getDefaultVariableVariantContextType();
		}

		public virtual string getDefaultVariableVariantContextName()
		{
			return getLegacyResultSet().getDefaultVariableVariantContextName();
		}

		public virtual string getStateXml(long mode)
		{
			// This cast, and the same cast in the other state-XML and setStateByXml overloads,
			// fails with InvalidCastException if the legacy result set does not implement
			// IStateSerializer.
			return ((IStateSerializer)getLegacyResultSet()).getStateXml(mode);
		}

		public virtual void getStateXml(java.io.OutputStream outputStream, long mode)
		{
			((IStateSerializer)getLegacyResultSet()).getStateXml(outputStream, mode);
		}

		public virtual Base.service.xml.IDomReader getStateDomReader(long mode)
		{
			return ((IStateSerializer)getLegacyResultSet()).getStateDomReader(mode);
		}

		public virtual bool supportsSetState()
		{
			return getLegacyResultSet().supportsSetState();
		}

		public virtual void setStateByXml(string xml)
		{
			((IStateSerializer)getLegacyResultSet()).setStateByXml(xml);
		}

		public virtual void setStateByXml(java.io.InputStream inputStream)
		{
			((IStateSerializer)getLegacyResultSet()).setStateByXml(inputStream);
		}

		public virtual bool hasNewValues()
		{
			return getLegacyResultSet().hasNewValues();
		}

		public virtual bool checkNewValues()
		{
			return getLegacyResultSet().checkNewValues();
		}

		public virtual void setStateByXml(Base.service.xml.IDomReader reader)
		{
			((IStateSerializer)getLegacyResultSet()).setStateByXml(reader);
		}

		public virtual bool checkNewValues(bool noMessages)
		{
			return getLegacyResultSet().checkNewValues(noMessages);
		}

		public virtual Set getChangedDataCells()
		{
			return getLegacyResultSet().getChangedDataCells();
		}

		public virtual void resetChangedDataCells()
		{
			getLegacyResultSet().resetChangedDataCells();
		}

		public virtual bool hasInvalidChangedDataCells()
		{
			return getLegacyResultSet().hasInvalidChangedDataCells();
		}

		public virtual Set getInvalidChangedDataCells()
		{
			return getLegacyResultSet().getInvalidChangedDataCells();
		}

		public virtual Set getInvalidChangedDataCellsExt()
		{
			return getLegacyResultSet().getInvalidChangedDataCellsExt();
		}

		public virtual ResultSet.State getState()
		{
			return getLegacyResultSet().getState();
		}

		public virtual bool containsDataCells()
		{
			return getLegacyResultSet().containsDataCells();
		}

		public override void destroy()
		{
			// Destroys only the legacy result set; the base class's destroy is not called here.
			getLegacyResultSet().destroy();
		}

		public virtual void getAuthorizationDescription(java.io.OutputStream outputStream)
		{
			getLegacyResultSet().getAuthorizationDescription(outputStream);
		}

		public virtual Date getDataAccessDate()
		{
			return getLegacyResultSet().getDataAccessDate();
		}

		public virtual Date getDataUpToDateness()
		{
			return getLegacyResultSet().getDataUpToDateness();
		}

		public virtual Date getMaximumDataUpToDateness()
		{
			return getLegacyResultSet().getMaximumDataUpToDateness();
		}

		public virtual string getStateXml(long mode, IRsAxisTupleElement columnsRestriction, IRsAxisTupleElement rowsRestriction)
		{
			return getLegacyResultSet().getStateXml(mode, columnsRestriction, rowsRestriction);
		}

		public virtual void getStateXml(java.io.OutputStream outputStream, long mode, IRsAxisTupleElement columnsRestriction, IRsAxisTupleElement rowsRestriction)
		{
			getLegacyResultSet().getStateXml(outputStream, mode, columnsRestriction, rowsRestriction);
		}

		public virtual Base.service.xml.IDomReader getStateDomReader(long mode, IRsAxisTupleElement columnsRestriction, IRsAxisTupleElement rowsRestriction)
		{
			return getLegacyResultSet().getStateDomReader(mode, columnsRestriction, rowsRestriction);
		}

		public virtual IRsDataCellFormatter getDataCellFormatter()
		{
			return getLegacyResultSet().getDataCellFormatter();
		}

		public virtual void activateWindow(int columnFrom, int rowFrom, int columnCount, int rowCount)
		{
			// Positions and counts are passed on without the view-to-original translation that
			// getDataCell applies.
			getLegacyResultSet().activateWindow(columnFrom, rowFrom, columnCount, rowCount);
		}

		public virtual IRsResultSetManager getManager()
		{
			return getLegacyResultSet().getManager();
		}

		public virtual IQueryView.ResultSetType getType()
		{
			return getLegacyResultSet().getType();
		}

		public virtual bool hasChangedLockState()
		{
			return getLegacyResultSet().hasChangedLockState();
		}

		public virtual bool isInSync()
		{
			return getLegacyResultSet().isInSync();
		}

		public virtual bool checkNewLines(bool autoSubmit, bool noMessages, bool fillDefault, bool includeChanged)
		{
			return getLegacyResultSet().checkNewLines(autoSubmit, noMessages, fillDefault, includeChanged);
		}

		public virtual Set getDataEntryNewDataCells()
		{
			return getLegacyResultSet().getDataEntryNewDataCells();
		}

		public virtual void removeDataEntryNewDataCells()
		{
			getLegacyResultSet().removeDataEntryNewDataCells();
		}

		internal sealed class DataCellList : java.util.AbstractList
		{
			private readonly TableDesignResultSet outerInstance;

			internal DataCellList(TableDesignResultSet outerInstance)
			{
				this.outerInstance = outerInstance;
			}

			public override object get(int index)
			{
				// Each element is produced on access by the row-major index mapping of
				// getDataCell(int), so it may be null.
				return outerInstance.getDataCell(index);
			}

			public override int size()
			{
				// The length comes from dataCellSize, so it is the tuple product even when the
				// outer size() reports 0.
				return outerInstance.dataCellSize();
			}
		}

		// The interfaces declare the more general return types; these hand on to the typed methods.
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxis ITableDesignResultSet.getAxis(Axis axis)
		{
			return getAxis(axis);
		}

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxis ITableDesignResultSet.getColumnsAxis()
		{
			return getColumnsAxis();
		}

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxis ITableDesignResultSet.getRowsAxis()
		{
			return getRowsAxis();
		}

		IRsAxis global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet.getAxis(Axis axis)
		{
			return getAxis(axis);
		}

		IRsAxis global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet.getColumnsAxis()
		{
			return getColumnsAxis();
		}

		IRsAxis global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet.getRowsAxis()
		{
			return getRowsAxis();
		}

		IRsDataCell global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet.getDataCell(int index)
		{
			return getDataCell(index);
		}

		IRsDataCell global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet.getDataCell(int column, int row)
		{
			return getDataCell(column, row);
		}

		IRsDataCell global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet.getDataCell(IRsAxisTuple columnTuple, IRsAxisTuple rowTuple)
		{
			return getDataCell(columnTuple, rowTuple);
		}

		/// <summary>
		/// Both context accessors return the manager's query view, since getSelector hands on to
		/// getQueryView.
		/// </summary>
		IQueryView global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getQueryView()
		{
			return getQueryView();
		}

		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector()
		{
			return getSelector();
		}
	} // TableDesignResultSet
} // namespace dramevel.ip.bi.bicsmodules.tabledesign.api.resultset

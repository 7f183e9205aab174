/*
 * Holds the data cells of a result set as a flat row-major list of columns × rows entries, where
 * the cell at (column, row) sits at column + row * columns. refreshData rebuilds the grid from a
 * provider result set by walking the rows axis and, for each row, the columns axis. It creates a
 * cell per position and puts a null-provider cell where a hierarchy hides the next
 * characteristic's results. Later edits insert or remove whole rows and columns, replace single
 * cells, reorder after sorting, or fill empty slots, and each keeps columns and rows in step with
 * the list. Data entry cells for tuples outside the grid live in a separate map keyed by provider
 * cell, and document lookups are cached until a documents-changed event clears them.
 */
using System;
using IKVM.Attributes;
using java.util;
using java.lang;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.documents;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples;
using dramevel.ip.bi.bics.dataaccess.consumer.km.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.impl;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.km.@base;
using dramevel.ip.bi.util.builder.bi;
using dramevel.ip.bi.util.memory;
using Arrays = java.util.Arrays;
using Boolean = java.lang.Boolean;
using ValueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.legacy
{
	[Implements(new string[] { "dramevel.ip.bi.base.application.base.impl.IDestructible", "dramevel.ip.bi.base.event.IEventListener", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.IRsDataCellsInternal" })]
	[Signature("Lcom/sap/ip/bi/base/application/base/impl/ModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/datacells/IRsDataCellInternal;>;Lcom/sap/ip/bi/base/application/base/impl/IDestructible;Lcom/sap/ip/bi/base/event/IEventListener;Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/datacells/IRsDataCellsInternal;")]
	public class RsDataCells : ModifiableList, IDestructible, IEventListener, IRsDataCellsInternal, IRsMatrixData
	{
		// Map from key objects to currency units, exposed through getCurrencyUnitContainer;
		// refreshData replaces it with a new empty map and destroy sets it to null.
		[Signature("Ljava/util/HashMap<Ljava/lang/Object;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsCurrencyUnit;>;")]
		private HashMap currencyUnitContainer;

		// Collects details from each cell created in refreshData or setProviderDataCell through
		// addInfo; a new instance is built on every refresh.
		private RsAxisTupleDataCellDetails globalUniqueDetails;

		// Lazily loaded set of cells that have documents, filled by hasDocuments; null means not
		// yet loaded, so setting it to null forces a reload on the next call.
		private Set cellsWithDocuments;

		// Per-cell cache of cellHasDocuments answers, created on first store with the current list
		// size as capacity and cleared by onEvent.
		[Signature("Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataCell;Ljava/lang/Boolean;>;")]
		private Map hasDocumentsMap;

		private ResultSet resultSet;

		private readonly IQueryViewInternal queryView;

		private readonly QvDataCellAccess dataCellAccess;

		private IDocumentApplication documentApplication;

		private IProviderResultSet providerResultSet;

		// Cells created by getDataCell for data entry tuples, keyed by provider cell so repeated
		// lookups return the same consumer cell; they sit outside the grid list and are reported
		// by getChangedDataCells and getDataEntryNewDataCells.
		[Signature("Ljava/util/HashMap<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/IProviderRsDataCell;Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/datacells/cell/RsDataCell;>;")]
		private HashMap newTupleDataCells;

		// Grid width used by every index computation, with rows as the height; after refreshData
		// the list size equals columns * rows.
		private int columns;

		private int rows;

		// Finds the document application manager through the query view's service manager and
		// keeps the document application assigned to this query view; without one,
		// documentApplication stays null and refreshData and cellHasDocuments skip it.
		private void setupDocumentApplication()
		{
			var iDocumentApplicationManagerServiceDescription = (IDocumentApplicationManagerServiceDescription)IDocumentApplicationManagerService.SERVICE_TYPE.createServiceDescription(getSessionAnchor());
			var iDocumentApplicationManagerService = (IDocumentApplicationManagerService)queryView.getApplication().getServiceManager().getShareableService(iDocumentApplicationManagerServiceDescription, getSessionAnchor());
			if (iDocumentApplicationManagerService != null && iDocumentApplicationManagerService.hasAssignedDocumentApplication(queryView))
			{
				documentApplication = iDocumentApplicationManagerService.getAssignedDocumentApplication(queryView);
			}
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/datacells/IRsDataCellInternal;>;")]
		public virtual List getDataCells()
		{
			// The collection itself is the list of cells, so callers see and change the live grid.
			return this;
		}

		public virtual int getIndex(int column, int row)
		{
			// Row-major index: with 4 columns, column 1 of row 2 gives 1 + 2 * 4 = 9.
			return column + row * columns;
		}

		public override object get(int index)
		{
			var rsDataCellInternal = (IRsDataCellInternal)base.get(index);
			return rsDataCellInternal;
		}

		public virtual IRsDataCellInternal getDataCellInternal(int column, int row)
		{
			// Returns null instead of throwing on an empty list or an index past the end; a column
			// beyond the width lands in the next row, e.g. with 3 columns (3, 0) reads index 3,
			// the first cell of row 1.
			if (size() == 0)
			{
				return null;
			}
			int index = getIndex(column, row);
			if (index >= size())
			{
				return null;
			}
			return (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.IRsDataCellInternal) get(index);
		}

		private void cacheCellWithDocuments(IRsDataCell dataCell, bool hasDocument)
		{
			// The answer is stored as a boxed Boolean so later calls for the same cell are served
			// from the cache.
			int documents = hasDocument ? 1 : 0;
			if (hasDocumentsMap == null)
			{
				hasDocumentsMap = new HashMap(size());
			}
			hasDocumentsMap.put(dataCell, new Boolean(documents != 0));
		}

		public virtual int getDataCountColumn()
		{
			return columns;
		}

		public virtual int getDataCountRow()
		{
			return rows;
		}

		[Signature("()Ljava/util/HashMap<Ljava/lang/Object;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsCurrencyUnit;>;")]
		public virtual HashMap getCurrencyUnitContainer()
		{
			return currencyUnitContainer;
		}

		// Starts with an empty list and registers for documents-changed events so the document
		// caches can be dropped; setupDocumentApplication runs last because it uses queryView,
		// which is assigned just before.
		public RsDataCells(ResultSet resultSet)
		{
			currencyUnitContainer = new HashMap();
			globalUniqueDetails = null;
			cellsWithDocuments = null;
			hasDocumentsMap = null;
			setup(resultSet.getSessionAnchor(), 0);
			this.resultSet = resultSet;
			queryView = resultSet.getQueryView();
			queryView.registerEventListener(EventTypes.DOCUMENTS_CHANGED, this);
			dataCellAccess = new QvDataCellAccess(queryView);
			setupDocumentApplication();
		}

		public virtual void init(RsAxisInitConstant initPhase)
		{
		}

		// Any event drops both document caches, so the next hasDocuments or cellHasDocuments call
		// asks the service again.
		public override void onEvent(IEvent @event)
		{
			cellsWithDocuments = null;
			hasDocumentsMap = null;
		}

		public override void destroy()
		{
			providerResultSet = null;
			currencyUnitContainer = null;
			globalUniqueDetails = null;
			resultSet = null;
			cellsWithDocuments = null;
			base.destroy();
		}

		// Rebuilds the whole grid from providerResultSet. The axes must already hold their tuples,
		// because the grid size and the tuple iterators come from resultSet's row and column axes.
		// Events are switched off while the list is rebuilt and switched back on in both branches.
		// Cells with documents are grouped by document id and passed to the document application
		// at the end.
		public virtual void refreshData(IProviderResultSet providerResultSet)
		{
			int columnCount = resultSet.getColumnsAxis().size();
			int rowCount = resultSet.getRowsAxis().size();
			newTupleDataCells = null;
			cellsWithDocuments = null;
			this.providerResultSet = providerResultSet;
			currencyUnitContainer = new HashMap();
			RsAxisTupleDataCellDetails.dle();
			globalUniqueDetails = new RsAxisTupleDataCellDetails(resultSet);
			columns = 0;
			rows = 0;
			setRaiseEvents(false);
			var hashMap = new HashMap();
			// Without data the list is emptied, and columns and rows stay 0.
			if (!providerResultSet.getState().hasData())
			{
				dataCellAccess.initialize();
				base.clear();
				setRaiseEvents(true);
			}
			else
			{
				// An axis with no tuples still gets one row or column when the provider has data
				// cells, so a result with 0 row tuples and 3 column tuples becomes a 1 × 3 grid.
				rows = rowCount;
				if (rows == 0 && providerResultSet.containsDataCells())
				{
					rows = 1;
				}
				columns = columnCount;
				if (columns == 0 && providerResultSet.containsDataCells())
				{
					columns = 1;
				}
				base.clear();
				// setSize reserves columns * rows slots, which the loops below fill in row-major
				// order.
				setSize(columns * rows);
				dataCellAccess.initialize();
				if (providerResultSet.containsDataCells())
				{
					var iterator = resultSet.getRowsAxis().getTuplesIterator();
					bool columnsHierarchy = resultSet.getColumnsAxis().getAxis().isHierarchyActive();
					bool rowsHierarchy = resultSet.getRowsAxis().getAxis().isHierarchyActive();
					RsAxisTupleBase rsAxisTupleBase = null;
					RsAxisTupleBase rsAxisTupleBase2 = null;
					int cellIndex = 0;
					Iterator dataCellRangeIterator = null;
					// A range iterator hands out provider cells in the same row-major order as the
					// loops, so every position, hidden ones included, must advance it exactly once
					// to stay aligned.
					if (providerResultSet is IProviderRsIteratorForDataCellsSupport)
					{
						dataCellRangeIterator = ((IProviderRsIteratorForDataCellsSupport)providerResultSet).getDataCellRangeIterator(0, 0, columns != 0 ? (columns - 1) : 0, rows != 0 ? (rows - 1) : 0);
					}
					int counter = 0;
					for (int i = 0; i < rows || i == 0; i++)
					{
						// When the row axis has no tuples, rsAxisTupleBase stays null and the
						// single synthetic row has no tuple.
						if (i < rowCount)
						{
							rsAxisTupleBase = (RsAxisTupleBase)iterator.next();
						}
						// A memory checkpoint is requested once every 500 rows.
						if (counter % 500 == 0)
						{
							MemoryCheck.assureCheckPoint(64);
						}
						counter++;
						bool rowVisible = true;
						// A row is hidden when the characteristic after the hierarchy focus
						// element has HIDDEN result visibility; e.g. a focus element at index 0
						// checks characteristic 1, but only if the tuple has more than one
						// element.
						if (rowsHierarchy && rsAxisTupleBase != null && rsAxisTupleBase.getAxisHierarchyInfo().getFocusElement() != null)
						{
							int nextIndex = rsAxisTupleBase.getAxisHierarchyInfo().getFocusElement().getIndex() + 1;
							rowVisible = !(rsAxisTupleBase.size() > nextIndex && rsAxisTupleBase.getCharacteristic(nextIndex).getResultVisibility() == Visibility.HIDDEN);
						}
						// The column iterator restarts for every row so that each row is paired
						// with every column tuple.
						var iterator2 = resultSet.getColumnsAxis().getTuplesIterator();
						for (int j = 0; j < columns || j == 0; j++)
						{
							if (j < columnCount)
							{
								rsAxisTupleBase2 = (RsAxisTupleBase)iterator2.next();
							}
							// A hidden row hides all of its cells; otherwise the column tuple can
							// still hide the cell by the same rule.
							bool cellVisible = rowVisible;
							if (cellVisible)
							{
								if (columnsHierarchy && rsAxisTupleBase2 != null && rsAxisTupleBase2.getAxisHierarchyInfo().getFocusElement() != null)
								{
									int nextIndex = rsAxisTupleBase2.getAxisHierarchyInfo().getFocusElement().getIndex() + 1;
									cellVisible = !(rsAxisTupleBase2.size() > nextIndex && rsAxisTupleBase2.getCharacteristic(nextIndex).getResultVisibility() == Visibility.HIDDEN);
								}
								if (cellVisible)
								{
									object providerCell;
									if (dataCellRangeIterator == null)
									{
										providerCell = this.providerResultSet.getDataCell(j, i);
									}
									else
									{
										providerCell = (IProviderRsDataCell)dataCellRangeIterator.next();
									}
									// A missing provider cell is replaced by a null-provider cell
									// so that every grid slot holds a consumer cell.
									if ((IProviderRsDataCell)providerCell == null)
									{
										providerCell = new ProviderRsNullDataCell();
									}
									var rsDataCell = resultSet.allocateRsDataCell();
									rsDataCell.setup(resultSet, (IProviderRsDataCell)providerCell, rsAxisTupleBase2, rsAxisTupleBase);
									// The cast relies on a cell that reports documents having a
									// provider cell that implements IProviderRsDataCellDocuments;
									// such cells are grouped in lists keyed by document id.
									if (rsDataCell.hasDocuments())
									{
										var integer = Integer.valueOf(((IProviderRsDataCellDocuments)providerCell).getDocumentId());
										if (hashMap.containsKey(integer))
										{
											((List)hashMap.get(integer)).add(rsDataCell);
										}
										else
										{
											var arrayList = new ArrayList();
											arrayList.add(rsDataCell);
											hashMap.put(integer, arrayList);
										}
									}
									if (providerCell is IProviderRsDataCellDeltaUpdateSupport)
									{
										rsDataCell.setDeltaUpdate(((IProviderRsDataCellDeltaUpdateSupport)providerCell).isDeltaUpdate());
									}
									globalUniqueDetails.addInfo(rsDataCell);
									// cellIndex counts every cell written, visible or not, and runs row
									// by row, matching getIndex(column, row) = column + row *
									// columns.
									int num8 = cellIndex;
									cellIndex++;
									set(num8, rsDataCell);
								}
								else if (dataCellRangeIterator != null)
								{
									// The skipped provider cell is consumed to keep the range
									// iterator in step with the grid position.
									dataCellRangeIterator.next();
								}
							}
							else if (dataCellRangeIterator != null)
							{
								dataCellRangeIterator.next();
							}
							// Hidden positions still get a cell built from a null-provider cell,
							// so the list has no null gaps after a refresh.
							if (!cellVisible)
							{
								var rsDataCell3 = resultSet.allocateRsDataCell();
								rsDataCell3.setup(resultSet, new ProviderRsNullDataCell(), rsAxisTupleBase2, rsAxisTupleBase);
								int num9 = cellIndex;
								cellIndex++;
								set(num9, rsDataCell3);
							}
						}
					}
				}
				setRaiseEvents(true);
				// The grouped document cells go to the document application only after events are
				// back on.
				if (documentApplication != null && documentApplication is IDocumentApplicationInternal)
				{
					((IDocumentApplicationInternal)documentApplication).updateDataCellsWithDocuments(hashMap);
				}
			}
		}

		public virtual IQvDataCell getQvDataCell(IRsAxisTuple column, IRsAxisTuple row)
		{
			return dataCellAccess.getQvDataCell(column, row);
		}

		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/datacells/IRsDataCellInternal;>;)Z")]
		public virtual bool isValidDelta(List dataCells_OLD)
		{
			var dataCells = getDataCells();
			if (dataCells_OLD == null || dataCells == null)
			{
				return false;
			}
			if (dataCells_OLD.size() != dataCells.size())
			{
				return false;
			}
			var iterator = dataCells.iterator();
			var iterator2 = dataCells_OLD.iterator();
			while (iterator.hasNext())
			{
				var iRsDataCellInternal = (IRsDataCellInternal)iterator.next();
				var iRsDataCellInternal2 = (IRsDataCellInternal)iterator2.next();
				if (iRsDataCellInternal is IRsDataCellDeltaUpdate)
				{
					if (((IComparable)((object)iRsDataCellInternal)).CompareTo((object)iRsDataCellInternal2) != 0)
					{
						((IRsDataCellDeltaUpdate)iRsDataCellInternal).setDeltaUpdate(true);
					}
					else if (!iRsDataCellInternal2.isDataEntryEnabled() || !iRsDataCellInternal2.hasNewValue())
					{
						((IRsDataCellDeltaUpdate)iRsDataCellInternal).setDeltaUpdate(false);
					}
					else
					{
						((IRsDataCellDeltaUpdate)iRsDataCellInternal).setDeltaUpdate(true);
					}
				}
			}
			return true;
		}

		// Replaces one grid cell with a cell built from providerDataCell, placed by the tuples'
		// axis indexes with 0 for a missing tuple. Positions hidden by a hierarchy are left
		// unchanged. An existing NULL-value cell is not replaced by another NULL-value cell unless
		// the provider cell supports data entry.
		public virtual void setProviderDataCell(RsAxisTupleBase columnTuple, RsAxisTupleBase rowTuple, IProviderRsDataCell providerDataCell)
		{
			int cellIndex = getIndex((columnTuple != null) ? columnTuple.getAxisIndex() : 0,
				(rowTuple != null) ? rowTuple.getAxisIndex() : 0);
			int nextIndex;
			// A negative index comes from a negative axis index and is raised as a program error.
			if (cellIndex < 0)
			{
				BicsProgrammErrorException.fly();
				throw new BicsProgrammErrorException();
			}
			if (resultSet.getRowsAxis().getAxis().isHierarchyActive() && rowTuple != null)
			{
				// Requires a focus element on the row tuple whenever the row hierarchy is active;
				// the same holds for the column tuple below.
				nextIndex = rowTuple.getAxisHierarchyInfo().getFocusElement().getIndex() + 1;
				if (rowTuple.size() > nextIndex && rowTuple.getCharacteristic(nextIndex).getResultVisibility() == Visibility.HIDDEN)
				{
					return;
				}
			}
			if (resultSet.getColumnsAxis().getAxis().isHierarchyActive() && columnTuple != null)
			{
				nextIndex = columnTuple.getAxisHierarchyInfo().getFocusElement().getIndex() + 1;
				if (columnTuple.size() > nextIndex && columnTuple.getCharacteristic(nextIndex).getResultVisibility() == Visibility.HIDDEN)
				{
					return;
				}
			}
			var iRsDataCellInternal = (IRsDataCellInternal) get(cellIndex);
			int dataEntry = providerDataCell is IProviderRsDataCellDataEntrySupport ? 1 : 0;
			if (iRsDataCellInternal != null && iRsDataCellInternal.getValueException() == ValueException.NULL && providerDataCell.getValueException() == ValueException.NULL && dataEntry == 0)
			{
				return;
			}
			var rsDataCell = resultSet.allocateRsDataCell();
			rsDataCell.setup(resultSet, providerDataCell, columnTuple, rowTuple);
			globalUniqueDetails.addInfo(rsDataCell);
			set(cellIndex, rsDataCell);
		}

		public virtual IRsDataCell getDataCell(int x, int y)
		{
			return getDataCellInternal(x, y);
		}

		// Data entry tuples have no grid position, so their index is set to -1 and the cell is
		// fetched from the provider by provider objects. Any other tuple is resolved by axis
		// index, with 0 for a missing tuple. The provider result set is cast to the data entry
		// interface without a check, so it must implement it whenever such a tuple is passed.
		public virtual IRsDataCellInternal getDataCell(RsAxisTupleBase columnTuple, RsAxisTupleBase rowTuple)
		{
			int columnIndex = 0;
			if (columnTuple != null)
			{
				if (columnTuple.isDataEntryEnabled())
				{
					columnIndex = -1;
				}
				else
				{
					columnIndex = columnTuple.getAxisIndex();
				}
			}
			int rowIndex = 0;
			if (rowTuple != null)
			{
				if (rowTuple.isDataEntryEnabled())
				{
					rowIndex = -1;
				}
				else
				{
					rowIndex = rowTuple.getAxisIndex();
				}
			}
			if (rowIndex < 0 || columnIndex < 0)
			{
				var iProviderResultSetDataEntrySupport = (IProviderResultSetDataEntrySupport)providerResultSet;
				IProviderRsDataCell providerRsDataCell;
				if (columnTuple != null && rowTuple != null)
				{
					providerRsDataCell = iProviderResultSetDataEntrySupport.getDataCell(columnTuple.getProviderObject(), rowTuple.getProviderObject());
				}
				else if (columnTuple != null)
				{
					providerRsDataCell = iProviderResultSetDataEntrySupport.getDataCell(columnTuple.getProviderObject(), null);
				}
				else if (rowTuple != null)
				{
					providerRsDataCell = iProviderResultSetDataEntrySupport.getDataCell(null, rowTuple.getProviderObject());
				}
				else
				{
					providerRsDataCell = iProviderResultSetDataEntrySupport.getDataCell(null, null);
				}
				// When the provider has no cell for these tuples, null is returned rather than a
				// consumer cell.
				if (providerRsDataCell == null)
				{
					return null;
				}
				RsDataCell rsDataCell = null;
				// The first data entry lookup creates the map, and later lookups for the same
				// provider cell return the cached consumer cell, so changes made to that cell are
				// kept.
				if (newTupleDataCells != null)
				{
					rsDataCell = (RsDataCell)newTupleDataCells.get(providerRsDataCell);
				}
				else
				{
					newTupleDataCells = new HashMap();
				}
				if (rsDataCell == null)
				{
					rsDataCell = resultSet.allocateRsDataCell();
					rsDataCell.setup(resultSet, providerRsDataCell, columnTuple, rowTuple);
					newTupleDataCells.put(providerRsDataCell, rsDataCell);
				}
				return rsDataCell;
			}
			return getDataCellInternal(columnIndex, rowIndex);
		}

		[Signature("(IIII)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/datacells/IRsDataCellInternal;>;")]
		public virtual List getDataCells(int columnFrom, int rowFrom, int columnTo, int rowTo)
		{
			// Copies the inclusive rectangle from (columnFrom, rowFrom) to (columnTo, rowTo) into
			// a new list in row-major order, e.g. columns 1..2 of rows 0..1 in a 4-column grid
			// take indexes 1, 2, 5, 6. An empty grid yields an empty list.
			if (size() == 0)
			{
				return Collections.emptyList();
			}
			int count = (columnTo - columnFrom + 1) * (rowTo - rowFrom + 1);
			var iModifiableListBase = (IModifiableListBase)ModifiableList.createModifiableList(getSessionAnchor(), count);
			for (int i = rowFrom; i <= rowTo; i++)
			{
				for (int j = columnFrom; j <= columnTo; j++)
				{
					int index = j + i * columns;
					((IModifiableList)iModifiableListBase).add(get(index));
				}
			}
			return iModifiableListBase;
		}

		public virtual IRsAxisTupleDataCellDetails getDataCellDetails()
		{
			return globalUniqueDetails;
		}

		[Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/datacells/IRsDataCellInternal;>;")]
		public virtual Set getChangedDataCells()
		{
			// Collects grid cells that allow data entry and hold a new value, plus every cell
			// created for data entry tuples whatever its state.
			var hashSet = new HashSet(20);
			for (int i = 0; i < size(); i++)
			{
				var iRsDataCellInternal = (IRsDataCellInternal) get(i);
				if (iRsDataCellInternal.isDataEntryEnabled() && iRsDataCellInternal.hasNewValue())
				{
					hashSet.add(iRsDataCellInternal);
				}
			}
			if (newTupleDataCells != null)
			{
				var iterator = newTupleDataCells.values().iterator();
				while (iterator.hasNext())
				{
					hashSet.add((IRsDataCellInternal)iterator.next());
				}
			}
			return hashSet;
		}

		[Signature("()Ljava/util/Set<+Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/datacells/IRsDataCellInternal;>;")]
		public virtual Set getDataEntryNewDataCells()
		{
			// Only the cells created for data entry tuples, copied into a new set so that changing
			// the result leaves the map intact.
			var hashSet = new HashSet(20);
			if (newTupleDataCells != null)
			{
				var iterator = newTupleDataCells.values().iterator();
				while (iterator.hasNext())
				{
					hashSet.add((IRsDataCellInternal)iterator.next());
				}
			}
			return hashSet;
		}

		// Clears the consumer-side map and asks the provider to drop its own new cells so the two
		// sides stay in step; the map object is kept for reuse.
		public virtual void removeDataEntryNewDataCells()
		{
			if (newTupleDataCells != null)
			{
				newTupleDataCells.clear();
			}
			if (providerResultSet is IProviderResultSetDataEntrySupport)
			{
				((IProviderResultSetDataEntrySupport)providerResultSet).removeDataEntryNewDataCells();
			}
		}

		[Signature("()Ljava/util/Set<+Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/datacells/IRsDataCellInternal;>;")]
		public virtual Set getChangedAndNotInitialDataCells()
		{
			// Same as the grid part of getChangedDataCells, leaving out the cells created for data
			// entry tuples.
			var hashSet = new HashSet(20);
			for (int i = 0; i < size(); i++)
			{
				var iRsDataCellInternal = (IRsDataCellInternal) get(i);
				if (iRsDataCellInternal.isDataEntryEnabled() && iRsDataCellInternal.hasNewValue())
				{
					hashSet.add(iRsDataCellInternal);
				}
			}
			return hashSet;
		}

		// Collects data entry cells holding an invalid value; getInvalidChangedDataCellsExt builds
		// the same set under the public cell type.
		public virtual Set getInvalidChangedDataCells()
		{
			var hashSet = new HashSet(20);
			for (int i = 0; i < size(); i++)
			{
				var iRsDataCellInternal = (IRsDataCellInternal) get(i);
				if (iRsDataCellInternal.isDataEntryEnabled() && iRsDataCellInternal.hasInvalidValue())
				{
					hashSet.add(iRsDataCellInternal);
				}
			}
			return hashSet;
		}

		[Signature("()Ljava/util/Set<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataCell;>;")]
		public virtual Set getInvalidChangedDataCellsExt()
		{
			var hashSet = new HashSet(20);
			for (int i = 0; i < size(); i++)
			{
				var iRsDataCellInternal = (IRsDataCellInternal) get(i);
				if (iRsDataCellInternal.isDataEntryEnabled() && iRsDataCellInternal.hasInvalidValue())
				{
					hashSet.add(iRsDataCellInternal);
				}
			}
			return hashSet;
		}

		// Resets only grid cells that allow data entry and have a new value; cells in the data
		// entry map are not touched.
		public virtual void resetChangedDataCells()
		{
			for (int i = 0; i < size(); i++)
			{
				var iRsDataCellInternal = (IRsDataCellInternal) get(i);
				if (iRsDataCellInternal.isDataEntryEnabled() && iRsDataCellInternal.hasNewValue())
				{
					iRsDataCellInternal.resetValue();
				}
			}
		}

		// Returns as soon as the first invalid data entry cell is found.
		public virtual bool hasInvalidChangedDataCells()
		{
			for (int i = 0; i < size(); i++)
			{
				var iRsDataCellInternal = (IRsDataCellInternal) get(i);
				if (iRsDataCellInternal.isDataEntryEnabled() && iRsDataCellInternal.hasInvalidValue())
				{
					return true;
				}
			}
			return false;
		}

		// Rows first to last are contiguous in row-major order, so one range removal drops them
		// all: with 3 columns, removing rows 1..2 drops indexes 3 to 8. The counters are updated
		// even when the list is empty, and removing the last row also sets columns to 0.
		public virtual void removeRowsRange(int first, int last)
		{
			int i = first * columns;
			int count = (last - first + 1) * columns;
			rows -= last - first + 1;
			if (rows == 0)
			{
				columns = 0;
			}
			if (size() == 0)
			{
				return;
			}
			remove(i, i + count - 1);
		}

		// Inserts number rows of null slots before row index, which setProviderDataCell or
		// completeNullCells can fill later. An empty list is first padded to the current columns *
		// rows so the insert position exists. For example, with 2 columns, adding 1 row at index 3
		// inserts two nulls at position 6.
		public virtual void addRows(int index, int number)
		{
			ensureCapacity((rows + number) * columns);
			if (size() == 0)
			{
				addAll(Arrays.asList((object[])new IRsDataCellInternal[columns * rows]));
			}
			// Inserting rows shifts cell positions, so the documents set is dropped.
			cellsWithDocuments = null;
			int index2 = index * columns;
			addAll(index2, Arrays.asList((object[])new IRsDataCellInternal[number * columns]));
			rows += number;
		}

		// Removes columns first to last inclusive from each row. Rows are handled from last to
		// first so earlier rows keep their positions until they are processed, and position steps
		// back by the old width each time. For example, with 3 rows of 4 columns, removing columns
		// 1..2 removes 9-10, then 5-6, then 1-2.
		public virtual void removeColumnsRange(int first, int last)
		{
			int count = last - first + 1;
			// An empty list only has its dimensions adjusted.
			if (size() == 0)
			{
				if (count == columns)
				{
					columns = 0;
					rows = 0;
				}
				else
				{
					columns -= count;
				}
				return;
			}
			// Removing every column empties the grid and sets both counts to 0.
			if (count == columns)
			{
				clear();
				columns = 0;
				rows = 0;
				return;
			}
			int position = first + (rows - 1) * columns;
			for (int i = rows - 1; i >= 0; i += -1)
			{
				remove(position, position + count - 1);
				position -= columns;
			}
			columns -= count;
		}

		// Widens each row by number null slots at column index. The list first grows by rows *
		// number at its end; cells are then moved back to front, with i reading the old layout and
		// position writing the new one, so no cell is overwritten before it is copied. For
		// example, 2 rows [a b | c d] with one column added at index 1 become [a null b | c null
		// d].
		public virtual void addColumns(int index, int number)
		{
			ensureCapacity((columns + number) * rows);
			if (size() == 0)
			{
				addAll(Arrays.asList((object[])new IRsDataCellInternal[columns * rows]));
			}
			cellsWithDocuments = null;
			addAll(Arrays.asList((object[])new IRsDataCellInternal[rows * number]));
			int i = rows * columns - 1;
			columns += number;
			int first = index;
			int last = index + number - 1;
			int position = rows * columns - 1;
			for (int j = rows - 1; j >= 0; j += -1)
			{
				for (int k = columns - 1; k >= 0; k += -1)
				{
					if (k >= first && k <= last)
					{
						set(position, null);
					}
					else
					{
						var iRsDataCellInternal = get(i);
						set(position, iRsDataCellInternal);
						i--;
					}
					position--;
				}
			}
		}

		// Replaces every null slot with a cell built from a null-provider cell for the matching
		// tuples. With force, the dimensions are first reset from the axes' tuple counts, each at
		// least 1, and the list is padded with nulls to columns * rows.
		public virtual void completeNullCells(bool force)
		{
			int forceAll = force ? 1 : 0;
			var rowsAxis = resultSet.getRowsAxis();
			var columnsAxis = resultSet.getColumnsAxis();
			int tuplesCount = rowsAxis.getTuplesCount();
			int tuplesCount2 = columnsAxis.getTuplesCount();
			if (forceAll != 0)
			{
				rows = tuplesCount;
				if (rows == 0)
				{
					rows = 1;
				}
				columns = tuplesCount2;
				if (columns == 0)
				{
					columns = 1;
				}
				for (int i = size(); i < rows * columns; i++)
				{
					add(null);
				}
			}
			if (columns > 0 && rows > 0)
			{
				for (int j = 0; j < size(); j++)
				{
					if (get(j) == null)
					{
						// Recovers the position from the flat index: with 4 columns, index 9 is
						// row 2, column 1.
						int row = j / columns;
						int column = j - row * columns;
						RsAxisTupleBase rsAxisTupleBase = null;
						if (tuplesCount > 0)
						{
							rsAxisTupleBase = rowsAxis.getTuple(row);
						}
						RsAxisTupleBase rsAxisTupleBase2 = null;
						if (tuplesCount2 > 0)
						{
							rsAxisTupleBase2 = columnsAxis.getTuple(column);
						}
						dataCellAccess.getQvDataCell(rsAxisTupleBase2, rsAxisTupleBase);
						var rsDataCell = resultSet.allocateRsDataCell();
						rsDataCell.setup(resultSet, new ProviderRsNullDataCell(), rsAxisTupleBase2, rsAxisTupleBase);
						set(j, rsDataCell);
					}
				}
			}
		}

		// Loads the set of cells with documents for the query view on first use and answers from
		// it until onEvent or a grid change clears it. A service error is reported as a message
		// and replaced by an empty set, so later calls return false without asking again. Without
		// a service the set stays null, and every call asks again.
		public virtual bool hasDocuments(IRsDataCell dataCell)
		{
			if (cellsWithDocuments == null)
			{
				try
				{
					var documentsSelectionService = queryView.getDocumentsSelectionService();
					if (documentsSelectionService != null)
					{
						cellsWithDocuments = documentsSelectionService.getCellsWithDocuments((IQueryView)queryView);
					}
				}
				catch (BIKmBaseException ex)
				{
					((IMessageProducer)queryView.getMessageManagerBase()).addExceptionMessage(Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(IObjectProviderAccess).TypeHandle), "DocumentServiceError", ex);
					cellsWithDocuments = new HashSet();
					return false;
				}
			}
			if (cellsWithDocuments == null)
			{
				return false;
			}
			return cellsWithDocuments.contains(dataCell);
		}

		// Answers per cell, first from the cache and then from the documents selection service,
		// whose answer is cached whether true or false. Only when no service exists does the
		// document application decide, and that answer is not cached. A service error adds an
		// error message and returns false without caching.
		public virtual bool cellHasDocuments(IRsDataCell dataCell)
		{
			try
			{
				if (hasDocumentsMap != null && hasDocumentsMap.containsKey(dataCell))
				{
					return ((Boolean)hasDocumentsMap.get(dataCell)).booleanValue();
				}
				var documentsSelectionService = resultSet.getQueryView().getDocumentsSelectionService();
				if (documentsSelectionService != null)
				{
					bool hasDocument = documentsSelectionService.hasDocuments(dataCell);
					cacheCellWithDocuments(dataCell, hasDocument);
					return hasDocument;
				}
			}
			catch (BIKmBaseException)
			{
				((IMessageProducer)resultSet.getQueryView().getMessageManagerBase()).addMessage(Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(PreparationManager).TypeHandle), "DocumentServiceError");
				return false;
			}
			if (documentApplication != null && documentApplication.hasDocument(dataCell))
			{
				return true;
			}
			return false;
		}

		// Moves whole rows or columns by the offsets in shift, one entry per row or column, with
		// entry i moving it to i + shift[i]. Reads come from a snapshot array taken first, so a
		// slot overwritten earlier still supplies its old cells when it is moved itself. For
		// example, swapping rows 0 and 1 uses shift {1, -1}. Axes other than ROWS and COLUMNS
		// leave the grid unchanged.
		public virtual void applySortingShifts(Axis axis, int[] shift)
		{
			if (size() > 0)
			{
				var array = (IRsDataCellInternal[])toArray(new IRsDataCellInternal[0]);
				if (axis == Axis.ROWS)
				{
					for (int i = 0; i < rows; i++)
					{
						if (shift[i] != 0)
						{
							int source = i * columns;
							int target = (i + shift[i]) * columns;
							for (int j = 0; j < columns; j++)
							{
								set(target, array[source]);
								source++;
								target++;
							}
						}
					}
					return;
				}
				if (axis != Axis.COLUMNS)
				{
					return;
				}
				for (int i = 0; i < columns; i++)
				{
					if (shift[i] != 0)
					{
						int source = i;
						int target = i + shift[i];
						for (int j = 0; j < rows; j++)
						{
							set(target, array[source]);
							source += columns;
							target += columns;
						}
					}
				}
			}
		}

		[Signature("()Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/datacells/IRsDataCellInternal;>;")]
		public virtual Iterator getDataCellsIterator()
		{
			return new RsDataCellIterator(this, 0);
		}

		[Signature("(IIII)Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/datacells/IRsDataCellInternal;>;")]
		public virtual Iterator getDataCellsIterator(int startX, int startY, int sizeX, int sizeY)
		{
			return new RsDataCellIteratorWindow(this, startX, startY, sizeX, sizeY);
		}

		public virtual IRsDataCellInternal getDataCellInternal(int index)
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.IRsDataCellInternal) get(index);
		}

		// Any axis other than COLUMNS reports the row count.
		public virtual int getDataCount(Axis axis)
		{
			if (axis == Axis.COLUMNS)
			{
				return getDataCountColumn();
			}
			return getDataCountRow();
		}

		public virtual int getDataCount()
		{
			return size();
		}

		public virtual IResultSet getResultSet()
		{
			return resultSet;
		}

		// Prints the grid row by row, with cells separated by '|' and rows by a newline, walking
		// the flat index in row-major order; the pooled builder is released by resolveAndRelease.
		public override string ToString()
		{
			var biStringBuilder = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(RsDataCells).TypeHandle));
			int index = 0;
			for (int i = 0; i < rows; i++)
			{
				for (int j = 0; j < columns; j++)
				{
					int current = index;
					index++;
					biStringBuilder.append((object)get(current));
					biStringBuilder.append("|");
				}
				biStringBuilder.append("\n");
			}
			return biStringBuilder.resolveAndRelease();
		}

		public virtual bool hasData()
		{
			throw new UnsupportedOperationException();
		}

		// Reserves room for additionalSize more rows or columns at the current size of the other
		// dimension; e.g. 10 rows of 4 columns plus 5 rows reserves 60 slots.
		public virtual void ensureAdditionalCapacity(Axis axisName, int additionalSize)
		{
			if (axisName.Equals(Axis.ROWS))
			{
				ensureCapacity((rows + additionalSize) * columns);
				return;
			}
			if (axisName.Equals(Axis.COLUMNS))
			{
				ensureCapacity((columns + additionalSize) * rows);
			}
		}

		// Returns the same map as the public method, typed as a Map for the interface.
		Map IRsDataCellsInternal.getCurrencyUnitContainer()
		{
			return getCurrencyUnitContainer();
		}
	}
}

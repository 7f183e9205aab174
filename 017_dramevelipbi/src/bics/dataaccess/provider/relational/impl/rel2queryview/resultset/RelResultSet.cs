using System;
using System.Collections;
using System.ComponentModel;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset
{
	using System.Runtime.CompilerServices;

	using ArrayList = java.util.ArrayList;
	using Arrays = java.util.Arrays;
	using Collections = java.util.Collections;
	using HashMap = java.util.HashMap;
	using HashSet = java.util.HashSet;
	using Iterator = java.util.Iterator;
	using LinkedHashSet = java.util.LinkedHashSet;
	using List = java.util.List;
	using Map = java.util.Map;
	using MapEntry = java.util.MapEntry;
	using Set = java.util.Set;
	using Integer = java.lang.Integer;

	using IProviderRsDetailAccess = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccess;
	using IProviderRsDetailAccessCharacteristicContext = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext;
	using IProviderRsDrillOperationSupport = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDrillOperationSupport;
	using IProviderRsRefreshSupport = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsRefreshSupport;
	using Axis = dramevel.ip.bi.bics.dataaccess.@base.constants.Axis;
	using Hierarchy = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy;
	using ResultSet = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet;
	using IResultSet = dramevel.ip.bi.bics.dataaccess.provider.relational.IResultSet;
	using IProviderResultSet = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet;
	using IProviderRsAxis = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxis;
	using IProviderRsAxisTuple = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple;
	using IProviderRsDataCell = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell;
	using IProviderQvCharacteristic = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic;
	using IProviderQvCharacteristicMember = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember;
	using IProviderQvCharacteristicMemberBase = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase;
	using IProviderInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;
	using RelSelectionComponent = dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent;
	using RelNode = dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.RelNode;
	using IVariableProcessor = dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor;
	using VariantContextType = dramevel.ip.bi.@base.application.variableprocessor.variants.VariantContextType;
	using IEvent = dramevel.ip.bi.@base.@event.IEvent;
	using IEventListener = dramevel.ip.bi.@base.@event.IEventListener;
	using IEventSource = dramevel.ip.bi.@base.@event.IEventSource;
	using EventSource = dramevel.ip.bi.@base.@event.EventSource;
	using ApplicationContext = dramevel.ip.bi.@base.application.ApplicationContext;
	using ApplicationProgramErrorException = dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException;
	using IStatisticEvent = dramevel.ip.bi.@base.application.statistic.IStatisticEvent;
	using IStatisticManagerBase = dramevel.ip.bi.@base.application.statistic.IStatisticManagerBase;
	using IVariableRequestor = dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor;
	using IVariableRequestorBase = dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestorBase;
	using ISessionAnchor = dramevel.ip.bi.@base.service.session.ISessionAnchor;
	using IRecords = dramevel.ip.bi.bics.dataaccess.provider.relational.IRecords;
	using IRecordsRefreshable = dramevel.ip.bi.bics.dataaccess.provider.relational.IRecordsRefreshable;

	/// <summary>
	/// This is the central class for the creation of the <seealso cref="IProviderResultSet result
	/// set"/>.
	/// 
	/// <seealso cref="RelCharacteristic"/>
	/// <seealso cref="RelKeyFigure"/>
	/// <seealso cref="RelStructureMember"/>
	/// </summary>
	/// <component-type> Relational Query Integration Provider - Query View - Result Set </component-type>
	public partial class RelResultSet : EventSource, IProviderResultSet, IVariableRequestorBase, IEventListener, IProviderRsRefreshSupport, IProviderRsDrillOperationSupport
	{
		/// <summary>
		/// Shared empty data cell - preferred instead of simple null when the clients requires always DataCell object
		/// for shorter client code <seealso cref="getDataCell(int, int)"/>
		/// </summary>
		private static IProviderRsDataCell EMPTY_DATA_CELL = new RelRsEmptyDataCell();

		/// <summary>
		/// Number of rows ... this has to be stored separatly, because of axis with no elements, but still data cells
		/// (that may happen, <seealso cref="ProviderRsDetailAccess"/>)
		/// </summary>
		private int numberOfRows = -1;

		/// <summary>
		/// Number of columns ... this has to be stored separatly, because of axis with no elements, but still data cells
		/// (that may happen, <seealso cref="ProviderRsDetailAccess"/>)
		/// </summary>
		private int numberOfColumns = -1;

		/// <summary>
		/// Provider instance. Needed by the result set to read and process the records.
		/// </summary>
		private Rel2QueryView queryView;

		/// <summary>
		/// Statistics manager for result set profiling </summary>
		private IStatisticManagerBase statisticsManager;

		/// <summary>
		/// Relational query management. <seealso cref="IRelationalQuery"/>
		/// </summary>
		private IRelationalQuery relationalQuery;

		/// <summary>
		/// Information about the rows axis
		/// </summary>
		private RelRsAxis rows;

		/// <summary>
		/// Information about the columns axis
		/// </summary>
		private RelRsAxis columns;

		/// <summary>
		/// Container object to handle the tuple positions for the current data record on the rows axis. Self created and
		/// recycled for performance.
		/// </summary>
		private RelRsRecordTupleContextContainer recordRowsTupleContextContainer;

		/// <summary>
		/// Container object to handle the tuple positions for the current data record on the columns axis. Self created and
		/// recycled for performance.
		/// </summary>
		private RelRsRecordTupleContextContainer recordColumnsTupleContextContainer;

		/// <summary>
		/// Container object that holds information about current data record from the relational result set.
		/// </summary>
		private RelRsRecordStorage recordStorage;

		private ResultSet.State storageState;

		/// <summary>
		/// The result set of a relational query. May be null. In that case hasVariables returns
		/// true and there are unsubmitted variables in the relational query.
		/// </summary>
		private IResultSet currentResultSet;

		/// <summary>
		/// Variable requestor of the result set of a relational query. May be null.
		/// </summary>
		private IVariableRequestor currentResultSetVariableRequestor;

		private ResultSet.State resultSetState;

		private DataCellStorage dataCellStorage;

		/// <summary>
		/// This is the main container object for data cells. For caching purpose this container won't be destroyed with
		/// each refresh.
		/// </summary>
		private List dataCells;

		/// <summary>
		/// This cached container object may hold data cells after collapsing. The idea is to remove single rows/columns from
		/// the
		/// list of data cells. Therefore we can fill the data cells with calculated result sets.
		/// </summary>
		private List adjustedDataCells;

		/// <summary>
		/// This method returns the requested axis of the result set.
		/// </summary>
		public virtual IProviderRsAxis getAxis(Axis axis)
		{
			if (axis == Axis.ROWS)
			{
				return this.rows;
			}
			return this.columns;
		}

		public virtual RelRsRecordStorage getRecordStorage()
		{
			return this.recordStorage;
		}

		/// <summary>
		/// This internal method will collect all necessary data from <seealso cref="currentResultSet"/> and write it to our storage
		/// objects. After this we release the external result set immediately and close a hanging database connection. </summary>
		/// <seealso cref="recordStorage"/>
		private void processCurrentProviderResultSet()
		{
			if (this.currentResultSet == null)
			{
				return;
			}

			IStatisticEvent profilingEvent = this.statisticsManager.startProfilingEvent("Fill record storage");

			IRecords records = this.currentResultSet.getRecords();
			// The state is taken from the source result set. If it carries data, the state becomes
			// DATA_AVAILABLE once storage is filled.
			this.storageState = this.currentResultSet.getState();

			if (this.storageState.hasData())
			{
				Set selectedFields = this.queryView.getRequestedFields();
				this.recordStorage.fillStorage(selectedFields, records);
				this.storageState = ResultSet.State.DATA_AVAILABLE;
			}

			// No more need for that result set.
			this.currentResultSet = null;
			// The listener is removed so that a later submission does not start a second read of a
			// result set that has already been released.
			if (this.currentResultSetVariableRequestor != null)
			{
				this.currentResultSetVariableRequestor.unregisterEventListener(IVariableRequestor.VARIABLES_SUBMIT_PROCESSED, this);
			}
			this.currentResultSetVariableRequestor = null;

			this.statisticsManager.endEvent(profilingEvent);
		}

		/// <summary>
		/// The whole setup for an <seealso cref="IProviderResultSet"/>. Basic concept is that we iterate over the
		/// <seealso cref="recordStorage"/> once. We use <seealso cref="RelStructureMemberRelationalProperty.filteredAdd against
		/// axis"/> to filter each record's content against the query view's filters. If the record is of
		/// interest for
		/// this result set, we add information to the axis and fill our data cell storage. In this loop there won't be any
		/// aggregations. For further speedup we use indicators, if one axis is empty. This way we save some iterations.
		/// After this main loop aggregations will be resolved and the collapsing and details information will be loaded from
		/// the provider. </summary>
		/// <seealso cref="recordStorage"/>
		private void setupResultSet()
		{
			// Initialize axes
			this.rows.reset();
			this.columns.reset();
			// Resetting dataCellStorage - it is reused as storage for calculated aggregations
			this.resetDataCellStorage();
			this.resultSetState = this.storageState;

			if (this.resultSetState.hasData())
			{
				// for drillState calculation we assume that there is no data cell
				this.resultSetState = ResultSet.State.NO_DATA_AVAILABLE;

				RelStructure structure = this.queryView.getStructure();
				List selectedCells;
				if (structure != null)
				{
					selectedCells = this.queryView.getStructure().getSelectedMembers();
					// With several structure members selected while the structure is on neither
					// axis, no cell could be placed unambiguously, so no data cells are collected
					// at all.
					if (selectedCells.size() > 1 && !this.queryView.getAxis(Axis.ROWS).getCharacteristics().contains(structure) && !this.queryView.getAxis(Axis.COLUMNS).getCharacteristics().contains(structure))
					{
						// In case of ambiguity!
						selectedCells = Collections.emptyList();
					}
				}
				else
				{
					selectedCells = Collections.emptyList();
				}

				int numCells = selectedCells.size();

				// Prepare data selection event handling
				int filterArraySize = 0;
				int isFilterSet = 0;
				ArrayList selectedCharacteristics = new ArrayList();
				ArrayList selectedCharacteristicMemberSets = new ArrayList();

				// RQBUGS-74
				// Checking only the selection state - rows.getCharacteristics() and
				// columns.getCharacteristics()
				// may contain hidden characteristics that we don't want to process here
				if (!this.queryView.getSelectionState().isAll())
				{
					IStatisticEvent profilingEvent = this.statisticsManager.startProfilingEvent("Prepare filtering");
					Iterator componentIterator = this.queryView.getSelectionState().getCartesianProduct().getComponents().iterator();
					while (componentIterator.hasNext())
					{
						RelSelectionComponent component = (RelSelectionComponent) componentIterator.next();
						RelInfoObjectBase infoObject = component.getInfoObject();
						// Selections that allow all members, and components that are not
						// characteristics, add no filter.
						if (!component.isAll() && infoObject is RelCharacteristic)
						{
							// When the provider supports selective access, only characteristics on
							// the rows or columns axis are filtered here, since the others have
							// already been restricted by the query. Otherwise every restricted
							// characteristic is filtered.
							if (!this.queryView.supportsSelectiveAccess() || this.queryView.getAxis(Axis.ROWS).getCharacteristics().contains(infoObject) || this.queryView.getAxis(Axis.COLUMNS).getCharacteristics().contains(infoObject))
							{
								// put fields of characteristics that are from the structure,
								// characteristics in the selection state, or fields included by variables into the list
								selectedCharacteristics.add(infoObject);
								// Allowed members are held in a hash set, so the membership test
								// per record stays cheap inside the record loop.
								selectedCharacteristicMemberSets.add(new HashSet(component.filterMembers(infoObject.getMemberCache(), 0)));
								filterArraySize++;
							}
						}
					}

					this.statisticsManager.endEvent(profilingEvent);
				}

				// isFilterSet is never changed from 0, so this block always runs.
				if (isFilterSet == 0)
				{
					IStatisticEvent profilingEvent = this.statisticsManager.startProfilingEvent("Filter and collect records");
					int size = this.queryView.getAxis(Axis.ROWS).getCharacteristics().size();
					int size2 = this.queryView.getAxis(Axis.COLUMNS).getCharacteristics().size();

					int numRows = this.recordStorage.size();
					for (int i = 0; i < numRows; i++)
					{
						this.recordStorage.setFocusRow(i);

						// Filtering
						bool isWithinSelection = true;
						if (filterArraySize > 0)
						{
							for (int l = 0; l < filterArraySize; l++)
							{
								RelCharacteristic characteristic = (RelCharacteristic) selectedCharacteristics.get(l);
								RelCharacteristicMember member = this.recordStorage.getCharacteristicMember(characteristic);

								// If the value of the characteristic / field is not within the indicating selection
								// array -> drop this data row
								HashSet filterMembers = (HashSet) selectedCharacteristicMemberSets.get(l);
								// A record survives only if its member is in the allowed set for
								// every filtered characteristic. The first miss discards it.
								if (!filterMembers.contains(member))
								{
									isWithinSelection = false;
									break;
								}
							}
						}

						if (isWithinSelection)
						{
							// As soon as there was one data record returned for one query -> data is available
							this.resultSetState = ResultSet.State.DATA_AVAILABLE;
							// A record is placed on an axis only when that axis has
							// characteristics or there are data cells to position. Otherwise the
							// axis stays empty, which saves iterations.
							if (numCells > 0 || size > 0)
							{
								this.recordRowsTupleContextContainer.reset();
								this.rows.addRecord(this.recordStorage, this.recordRowsTupleContextContainer);
							}

							if (numCells > 0 || size2 > 0)
							{
								this.recordColumnsTupleContextContainer.reset();
								this.columns.addRecord(this.recordStorage, this.recordColumnsTupleContextContainer);
							}

							for (int j = 0; j < numCells; j++)
							{
								RelStructureMemberDataCell structureDataCell = (RelStructureMemberDataCell) selectedCells.get(j);
								RelRsDataCell dataCell = this.recordStorage.getDataCell(structureDataCell);
								//RQBUGS-364 Ignore structures an row tuple definition
								// We do not need any empty and unfilled data cells
								this.dataCellStorage.add(this.recordColumnsTupleContextContainer.getAxisTupleElement(structureDataCell), this.recordRowsTupleContextContainer.getAxisTupleElement(structureDataCell), dataCell);
							}
						}
					}

					// special handling for CUNIT axel returning no record
					if (size == 0 && size2 == 0 && numCells == 0)
					{
						this.resultSetState = ResultSet.State.NO_DATA_AVAILABLE;
					}

					this.dataCellStorage.aggregate();
					this.statisticsManager.endEvent(profilingEvent);
				}

				// setup the axes and initialize data structures needed for the resultsets
				if (this.resultSetState.hasData())
				{
					// Generate the rows tuples / axis tuple elements
					IStatisticEvent profilingEvent = this.statisticsManager.startProfilingEvent("Setup rows axis");
					List rowsTuples = this.rows.getTuples();
					this.statisticsManager.endEvent(profilingEvent);

					profilingEvent = this.statisticsManager.startProfilingEvent("Setup columns axis");
					List columnsTuples = this.columns.getTuples();
					this.statisticsManager.endEvent(profilingEvent);

					profilingEvent = this.statisticsManager.startProfilingEvent("Setup and distribute data cells");
					// Calculate the number of rows
					this.numberOfRows = rowsTuples.size();
					// An axis without tuples still gets one position when data cells exist, so the
					// grid never has zero size while it holds cells.
					if (this.numberOfRows == 0 && numCells > 0)
					{
						this.numberOfRows = 1;
					}

					// Calculate the number of columns
					this.numberOfColumns = columnsTuples.size();
					if (this.numberOfColumns == 0 && numCells > 0)
					{
						this.numberOfColumns = 1;
					}

					// Setup data cell container
					this.dataCells = Arrays.asList(new RelRsDataCell[this.numberOfColumns * this.numberOfRows]);
					this.adjustedDataCells = null;

					Iterator it = this.dataCellStorage.iterator();
					while (it.hasNext())
					{
						MapEntry entry = (MapEntry)it.next();
						// Distribute stored information (data cells, row and column tuple elements) to appropriate data cells
						DataCellStorage.Key key = (DataCellStorage.Key) entry.getKey();

						int columnTupleIndex;
						if (key.columnElement != null)
						{
							// A null tuple element on an axis means that axis has no tuples, so
							// the cell goes to position 0 on it.
							columnTupleIndex = key.columnElement.getTuple().getIndexOnAxis();
						}
						else
						{
							columnTupleIndex = 0;
						}

						int rowTupleIndex;
						if (key.rowElement != null)
						{
							rowTupleIndex = key.rowElement.getTuple().getIndexOnAxis();
						}
						else
						{
							rowTupleIndex = 0;
						}

						int coordinate = getDataCellCoordinate(columnTupleIndex, rowTupleIndex);
						this.dataCells.set(coordinate, (RelRsDataCell)entry.getValue());
					}

					this.statisticsManager.endEvent(profilingEvent);

					profilingEvent = this.statisticsManager.startProfilingEvent("Calculate result data cells");
					// Result cells are computed only after all base cells are in place, because
					// aggregation reads them through retrieveValue.
					this.calculateResults();
					this.statisticsManager.endEvent(profilingEvent);

					//
					// Collapse hierarchy nodes
					//
					profilingEvent = this.statisticsManager.startProfilingEvent("Collapse Hierarchy Nodes");
					// Collapsing has to follow the result calculation, which runs on the full
					// uncollapsed grid.
					this.collapseNodes(false);
					this.statisticsManager.endEvent(profilingEvent);
				}
			}
		}

		/// <summary>
		/// Resets the map used as data cell storage.
		/// </summary>
		private void resetDataCellStorage()
		{
			int numRows = this.recordStorage.size();

			if (this.dataCellStorage == null)
			{
				this.dataCellStorage = new DataCellStorage(numRows);
			}
			else
			{
				this.dataCellStorage.reset(numRows);
			}
		}

		/// <summary>
		/// Returns the coordinates for addressing in the data structures that we use internally for the result set
		/// functionality.
		/// </summary>
		private int getDataCellCoordinate(int column, int row)
		{
			// Cells are stored row-major. Example: with 5 columns, column 2 of row 3 is at 2 + 3 *
			// 5 = 17. This uses the current column count, which collapsing can reduce.
			return column + row * this.numberOfColumns;
		}

		/// <summary>
		/// This method calculates results for the inner cells of the result set. These are calculated out of the referred
		/// input cells. The input cells will be determined by the aggregation order sorted in the axes. This stops at the
		/// child levels of hierarchy nodes - upper levels will be created in a later step when node collapsing/uncollapsing
		/// is done (there we also pass through the child levels again to combine removed details with overall result)
		/// 
		/// RQBUGS-381 Aggregation of Hierarchy Result Members </summary>
		/// <seealso cref="RelRsAxis.resultTupleIterator()"/>
		/// <seealso cref="RelRsAxisResultTuple"/>
		private void calculateResults()
		{
			// With an empty dimension there are no coordinates to fill.
			if (this.numberOfColumns == 0 || this.numberOfRows == 0)
			{
				return;
			}

			// First: Add result column tuples to child row elements
			Iterator iter = this.columns.resultTupleIterator();
			if (iter != null)
			{
				List rowTuples = this.rows.getTuples();

				while (iter.hasNext())
				{
					RelRsAxisTuple columnTuple = (RelRsAxisTuple) iter.next();

					// When the other axis has no tuples, each result tuple is evaluated once
					// against index 0 on that axis.
					if (rowTuples.size() == 0)
					{
						this.retrieveValue(columnTuple, null);
					}
					else
					{
						for (int l = 0, m = rowTuples.size(); l < m; l++)
						{
							this.retrieveValue(columnTuple, (RelRsAxisTuple) rowTuples.get(l));
						}
					}
				}
			}

			// Second: Add result row tuples to child column elements
			iter = this.rows.resultTupleIterator();
			if (iter != null)
			{
				List columnTuples = this.columns.getTuples();
				while (iter.hasNext())
				{
					RelRsAxisTuple rowTuple = (RelRsAxisTuple) iter.next();

					if (columnTuples.size() == 0)
					{
						this.retrieveValue(null, rowTuple);
					}
					else
					{
						for (int l = 0, m = columnTuples.size(); l < m; l++)
						{
							this.retrieveValue((RelRsAxisTuple) columnTuples.get(l), rowTuple);
						}
					}
				}
			}
		}

		/// <summary>
		/// Collapses the specified list of axes, i.e. removes all rows that belong to these nodes (the node value must not
		/// be hidden!) from the result set. </summary>
		/// <param name="calledInResultSetCreation"> Only used internally - prevents data cells get initialized again. </param>
		/// <seealso cref="RelRsAxisResultTuple.getDetailRows()"/>
		/// <seealso cref="RelRsAxisResultTuple.getDetailColumns()"/>
		/// <seealso cref="RelRsAxisResultTuple.getDetailRowsIndices()"/>
		/// <seealso cref="RelRsAxisResultTuple.getDetailColumnsIndices()"/>
		internal virtual void collapseNodes(bool calledInResultSetCreation)
		{
			Set rowIndices = this.rows.collapse(calledInResultSetCreation);
			Set columnIndices = this.columns.collapse(calledInResultSetCreation);

			// check whether we have to do anything at all ...
			if (rowIndices != null || columnIndices != null)
			{
				// Collapsing works on a copy, so dataCells keeps the uncollapsed grid that
				// getOriginalDataCell and the detail views address.
				adjustedDataCells = new ArrayList(dataCells.size());
				adjustedDataCells.addAll(dataCells);
				// If have to remove rows from the result set
				if (rowIndices != null && !rowIndices.isEmpty())
				{
					int firstIndex = -1;
					int lastIndex = -1;
					int removedRows = 0;

					// Iterate over the set of all rows that belong to the tuples with removed details
					Iterator rowIter = rowIndices.iterator();
					while (rowIter.hasNext())
					{
						Integer indexWrapper = (Integer) rowIter.next();
						int index = indexWrapper.intValue();

						if (firstIndex == -1)
						{
							firstIndex = index;
							lastIndex = index;
						}
						else if (index == firstIndex + 1)
						{
							lastIndex = index;
						}
						else
						{
							// Positions already removed are subtracted so that later ranges point
							// into the shrunken list. Example: rows {2,3} and then {7} remove two
							// rows first, so row 7 is now at 5.
							removedRows += this.removeRowsRange(firstIndex - removedRows, lastIndex - removedRows);
							firstIndex = index;
							lastIndex = index;
						}
					}

					if (firstIndex != -1)
					{
						// The last open run is flushed here. Its return value is not needed
						// because nothing is removed after it.
						this.removeRowsRange(firstIndex - removedRows, lastIndex - removedRows);
					}
				}

				// If have to remove columns from the result set
				if (columnIndices != null && !columnIndices.isEmpty())
				{
					int firstIndex = -1;
					int lastIndex = -1;
					int removedColumns = 0;

					// Iterate over the set of all columns that belong to the tuples with removed details
					Iterator columnIter = columnIndices.iterator();
					while (columnIter.hasNext())
					{
						Integer indexWrapper = (Integer) columnIter.next();
						int index = indexWrapper.intValue();

						if (firstIndex == -1)
						{
							firstIndex = index;
							lastIndex = index;
						}
						else if (index == firstIndex + 1)
						{
							lastIndex = index;
						}
						else
						{
							// The same run compaction as for rows, with the index shifted by the
							// number of columns removed so far.
							removedColumns += this.removeColumnsRange(firstIndex - removedColumns, lastIndex - removedColumns);
							firstIndex = index;
							lastIndex = index;
						}
					}

					if (firstIndex != -1)
					{
						this.removeColumnsRange(firstIndex - removedColumns, lastIndex - removedColumns);
					}
				}
			}
		}

		private int removeRowsRange(int fromRowIndex, int toRowIndex)
		{
			// In row-major layout a run of rows is one contiguous block. Example: with 4 columns,
			// removing rows 2..3 clears cells 8..15.
			int fromIndex = fromRowIndex * this.numberOfColumns;
			int emptyRows = toRowIndex - fromRowIndex + 1;
			int remove = emptyRows * this.numberOfColumns;

			this.numberOfRows -= emptyRows;

			// When no rows remain, the column count is also set to 0 so the grid reports itself as
			// empty and not as 0 x n.
			if (this.numberOfRows == 0)
			{
				this.numberOfColumns = 0;
			}

			// With an empty list only the counts shrink and 0 is returned, so the caller applies
			// no shift to later ranges.
			if (adjustedDataCells.size() == 0)
			{
				return 0;
			}

			adjustedDataCells.subList(fromIndex, fromIndex + remove).clear();

			return emptyRows;
		}

		private int removeColumnsRange(int fromColumnIndex, int toColumnIndex)
		{
			int emptyColumns = toColumnIndex - fromColumnIndex + 1;

			if (adjustedDataCells.size() == 0)
			{
				// When the list is empty, only the dimensions are adjusted. Removing all columns
				// also removes all rows.
				if (emptyColumns == this.numberOfColumns)
				{
					this.numberOfColumns = 0;
					this.numberOfRows = 0;
				}
				else
				{
					this.numberOfColumns -= emptyColumns;
				}

				return 0;
			}

			// When every column is removed, the whole grid is cleared instead of being cut one row
			// at a time.
			if (emptyColumns == this.numberOfColumns)
			{
				this.adjustedDataCells.clear();
				this.numberOfColumns = 0;
				this.numberOfRows = 0;
			}
			else
			{
				// The loop starts at the last row and works backwards, so each clear leaves the
				// offsets of the rows not yet processed unchanged. Example: 3 rows x 4 columns,
				// removing column 1 clears cells 9, 5 and 1.
				int index = fromColumnIndex + (this.numberOfRows - 1) * this.numberOfColumns;
				for (int i = this.numberOfRows - 1; i >= 0; i--)
				{
					// Remove empty columns from the data set. Count backwords from last row to
					// first
					this.adjustedDataCells.subList(index, index + emptyColumns).clear();
					index -= this.numberOfColumns;
				}
				this.numberOfColumns -= emptyColumns;
			}

			return emptyColumns;
		}

		/// <summary>
		/// This method clears all internal data cells. </summary>
		/// <seealso cref="dataCells"/>
		/// <seealso cref="adjustedDataCells"/>
		public virtual void clear()
		{
			if (this.adjustedDataCells != null)
			{
				this.adjustedDataCells.clear();
			}
			this.dataCells.clear();
		}

		/// <summary>
		/// This method returns the most up to date internally stored list of data cells.
		/// </summary>
		public virtual List getDataCells()
		{
			if (this.adjustedDataCells != null)
			{
				return this.adjustedDataCells;
			}
			return this.dataCells;
		}

		/// <summary>
		/// Returns the coordinates for addressing in the ORIGINAL data structures that we use internally for the result set
		/// functionality.
		/// </summary>
		private int getOriginalDataCellCoordinate(int column, int row)
		{
			// Addresses the uncollapsed grid by the original column tuple count, because
			// collapsing changes numberOfColumns but not dataCells.
			int columnSize = this.columns.getOriginalTuples().size();
			if (columnSize == 0)
			{
				columnSize = 1;
			}
			return column + row * columnSize;
		}

		/// <summary>
		/// This method returns the correct data cell. Normally this is already stored in our data structures. But in some
		/// cases, the underlying relational source does not submit these information (e.g. HierarchyQuery from RSRHIERARCHY2
		/// for aggregated column axes). In this cases one data cell among a row or column will be empty. So we have to create
		/// new data cells over an approach with tuples. But this procedure is quite expensive and so we try to reuse created
		/// data cells for subsequently calls to this method. </summary>
		/// <seealso cref="RelRsAxisTuple.isResultTuple()"/>
		/// <seealso cref="RelRsAxisResultTuple"/>
		private RelRsDataCell retrieveValue(RelRsAxisTuple columnTupleIn, RelRsAxisTuple rowTupleIn)
		{
			int coordinate;

			// A null tuple stands for index 0 on an axis without tuples.
			if (columnTupleIn == null && rowTupleIn == null)
			{
				coordinate = 0;
			}
			else if (columnTupleIn == null)
			{
				coordinate = this.getDataCellCoordinate(0, rowTupleIn.getIndexOnAxis());
			}
			else if (rowTupleIn == null)
			{
				coordinate = this.getDataCellCoordinate(columnTupleIn.getIndexOnAxis(), 0);
			}
			else
			{
				coordinate = this.getDataCellCoordinate(columnTupleIn.getIndexOnAxis(), rowTupleIn.getIndexOnAxis());
			}

			RelRsDataCell resultDataCell = (RelRsDataCell) this.dataCells.get(coordinate);

			if (resultDataCell == null)
			{
				// There is no data cell. What is the case if deep hierarchy from RSRHIERARCHY2 was requested
				// Are we already at the deepest node?
				if ((columnTupleIn != null && columnTupleIn.isResultTuple()) || (rowTupleIn != null && rowTupleIn.isResultTuple()))
				{
					LinkedHashSet dataCellsForAggregation = this.getDataCellsForAggregation(columnTupleIn, rowTupleIn);

					if (!dataCellsForAggregation.isEmpty())
					{
						resultDataCell = (RelRsDataCell) dataCellsForAggregation.iterator().next();
						resultDataCell = RelRsDataCell.calculateResult(resultDataCell.getRelStructureMemberDataCell(), dataCellsForAggregation);
					}
					dataCellsForAggregation.clear();
				}

				if (resultDataCell != null)
				{
					// The computed cell is cached in the grid, so later calls and recursive
					// aggregations reuse it and do not compute it again.
					this.dataCells.set(coordinate, resultDataCell);
				}
			}
			return resultDataCell;
		}

		/// <summary>
		/// This method collects all non aggregated data cells from the underlying tuples of the axes. </summary>
		/// <seealso cref="RelRsAxisTuple.isResultTuple"/>
		/// <seealso cref="RelRsAxisResultTuple.ResultTuples"/>
		/// <seealso cref="RelRsAxis.resultTupleIterator()"/>
		private LinkedHashSet getDataCellsForAggregation(RelRsAxisTuple columnTupleIn, RelRsAxisTuple rowTupleIn)
		{
			LinkedHashSet dataCellsForAggregation = new LinkedHashSet();

			// The column side is expanded first. Each detail column then recurses with the same
			// row tuple, which expands a row result tuple afterwards, so both axes end up at
			// detail level.
			if (columnTupleIn != null && columnTupleIn.isResultTuple())
			{
				//
				// Column tuple is a result tuple - Branch to detail tuples
				//
				Set detailColumns = this.getAggregationDetails((RelRsAxisResultTuple) columnTupleIn);
				// getAggregationDetails never returns null; it throws instead.
				if (detailColumns == null)
				{
					throw new ApplicationProgramErrorException("Result tuple but no details!");
				}

				//
				// Now get all data cells for detail tuples
				//
				Iterator detailsIterator = detailColumns.iterator();
				while (detailsIterator.hasNext())
				{
					RelRsAxisTuple detailTuple = (RelRsAxisTuple) detailsIterator.next();
					dataCellsForAggregation.addAll(this.getDataCellsForAggregation(detailTuple, rowTupleIn));
				}

				detailColumns.clear();
			}
			else if (rowTupleIn != null && rowTupleIn.isResultTuple())
			{
				//
				// Row tuple is a result tuple - Branch to detail tuples
				//
				Set detailRows = this.getAggregationDetails((RelRsAxisResultTuple) rowTupleIn);
				if (detailRows == null)
				{
					throw new ApplicationProgramErrorException("Result tuple but no details!");
				}

				//
				// Now get all data cells for detail tuples
				//
				Iterator detailsIterator = detailRows.iterator();
				while (detailsIterator.hasNext())
				{
					RelRsAxisTuple detailTuple = (RelRsAxisTuple) detailsIterator.next();
					dataCellsForAggregation.addAll(this.getDataCellsForAggregation(columnTupleIn, detailTuple));
				}

				detailRows.clear();
			}
			else
			{
				// Both tuples are detail tuples here, so this call never recurses back into
				// aggregation.
				RelRsDataCell dataCell = this.retrieveValue(columnTupleIn, rowTupleIn);
				if (dataCell != null)
				{
					dataCellsForAggregation.add(dataCell);
				}
			}

			return dataCellsForAggregation;
		}

		/// <summary>
		/// Returns all details covered by the input tuple. </summary>
		/// <seealso cref="RelRsAxisTuple.isResultTuple"/>
		private Set getAggregationDetails(RelRsAxisResultTuple resultTuple)
		{
			//
			// Collect all non-result tuples include in the given result tuple (branch to details!)
			//
			List detailTuples = resultTuple.getNextAggregationLevelDetailTuples();
			if (detailTuples == null)
			{
				// A result tuple without a detail list cannot be aggregated, so this is treated as
				// a program error.
				throw new ApplicationProgramErrorException("Result tuple but no details!");
			}

			LinkedHashSet detailColumns = new LinkedHashSet();
			Iterator detailsIterator = detailTuples.iterator();
			while (detailsIterator.hasNext())
			{
				RelRsAxisTuple detailTuple = (RelRsAxisTuple) detailsIterator.next();
				if (detailTuple.isResultTuple())
				{
					// Nested result tuples are flattened recursively, so only non-result tuples
					// are returned. The linked set keeps their order and drops duplicates.
					detailColumns.addAll(this.getAggregationDetails((RelRsAxisResultTuple) detailTuple));
				}
				else
				{
					detailColumns.add(detailTuple);
				}
			}
			return detailColumns;
		}

		/// <summary>
		/// This constructor will initialize all internal data structures. It is called from <seealso cref="RelStructure"/>.
		/// 
		/// IMPORTANT: We have to initialize the row and column tuple as constants, although the user expects NULL rows and
		/// columns! </summary>
		public RelResultSet(Rel2QueryView queryView, IRelationalQuery relationalQuery)
		{
			this.queryView = queryView;
			dramevel.ip.bi.@base.application.IApplicationBase applicationContext = queryView.getApplication();
			this.statisticsManager = applicationContext.getStatisticManagerBase();

			this.relationalQuery = relationalQuery;

			this.rows = new RelRsAxis(queryView.getAxis(Axis.ROWS));
			this.columns = new RelRsAxis(queryView.getAxis(Axis.COLUMNS));

			this.recordRowsTupleContextContainer = new RelRsRecordTupleContextContainer(queryView.getDataCells().size());
			this.recordColumnsTupleContextContainer = new RelRsRecordTupleContextContainer(queryView.getDataCells().size());

			this.recordStorage = new RelRsRecordStorage(queryView);
		}

		/// <summary>
		/// This method is part of the drilldown functionality. With this method one gets a new <seealso cref="RelResultSet"/>
		/// containing the requested details over a <seealso cref="IProviderRsDetailAccess"/>.
		/// 
		/// This will create the subset of the compressed resultset to be displayed in the details view.
		/// 
		/// <seealso cref="IProviderRsDetailAccess"/>
		/// <seealso cref="IProviderRsDetailAccessCharacteristicContext"/>
		/// <seealso cref="IProviderResultSet.getDetails(IProviderRsDetailAccess)"/> </summary>
		private void getDetailTuples(List subset, List containedTuples, List requiredTuples)
		{
			subset.clear();

			//
			// Count the number of characteristic routes
			//
			int tuplesSize = 0;
			// Counts the leading contexts that have focus members. The first context with none
			// stops the count, and all later contexts are ignored.
			Iterator contextIterator = requiredTuples.iterator();
			while (contextIterator.hasNext())
			{
				IProviderRsDetailAccessCharacteristicContext context = (IProviderRsDetailAccessCharacteristicContext) contextIterator.next();
				//Check if there is at least one entry in the filter
				 List focusMembers = context.getFocusMembers();
				// No need to continue, because there are no members left at the specified characteristic
				if (focusMembers.isEmpty())
				{
					break;
				}
				tuplesSize++;

			}

			//
			// Check RS_TUPLE elements (check all requested C-routes in row or column definition)
			//
			Iterator tupleIterator = containedTuples.iterator();
			while (tupleIterator.hasNext())
			{
				IProviderRsAxisTuple axisTuple = (IProviderRsAxisTuple) tupleIterator.next();
				//
				// Element matches if only the next aggregation level's element is defined in the RelAxisDetailated
				//
				int matched = 1;

				// Check every aggregation level of the result tuple
				int l;
				for (l = 0; l < tuplesSize; l++)
				{
					// The element at position l is matched against context l, so the axis tuple
					// must list characteristics in the same order as the requested contexts.
					RelRsAxisTupleElementBase axisElement = (RelRsAxisTupleElementBase) axisTuple.getElements().get(l);

					IProviderQvCharacteristicMemberBase currentMember = axisElement.getCharacteristicMember();
					// While executing a request via the details command one characteristic was focused
					Object focusMember = ((IProviderRsDetailAccessCharacteristicContext) requiredTuples.get(l)).getFocusMembers().get(0);

					// What if the last requested characteristic of the drill command was a hierarchy node
					if (l == tuplesSize - 1 && ((IProviderInfoObjectMember) focusMember).getType().isNode())
					{
						// Is this node collapsed and we are not expanding it (strict match)?
						matched = currentMember is IProviderQvCharacteristicMember && ((RelNode) focusMember).isParent((IProviderQvCharacteristicMember)currentMember) ? 1 : 0;
						matched &= currentMember == focusMember ? 0 : 1;
						// ... change drill state (via special access method)!!
						if (currentMember == focusMember)
						{
							((RelRsAxisTupleElement) axisElement).setDrillState(Hierarchy.DrillState.EXPANDED);
						}
					}
					else
					{
						matched = currentMember == focusMember ? 1 : 0;
					}

					// Check next aggregation level if element matched
					if (matched == 0)
					{
						break;
					}
				}

				// Something went wrong
				if (matched == 0)
				{
					continue;
				}

				// Are all focus members mached (for each requested characteristic)
				if (l == requiredTuples.size())
				{
					// Add tuple to our subset
					subset.add(axisTuple);
				}

				// Fails with an index exception when requiredTuples is empty.
				List lastTupleAggregationLevelFocusMembers = ((IProviderRsDetailAccessCharacteristicContext) requiredTuples.get(requiredTuples.size() - 1)).getFocusMembers();

				// Last aggregation element is detailed (ALL) and there is contained into the RS_TUPLE (condition matches 'for');
				if (lastTupleAggregationLevelFocusMembers.isEmpty())
				{
					// Add whole RS_TUPLE to result
					subset.add(axisTuple);
				}
			}
		}

		/// <summary>
		/// This method will collect the information of a single data cell and add it to the result set contained in a detail
		/// request. It needs the row and column elements' indices.
		/// </summary>
		private void addDetailsDataCell(RelResultSet insertResultSet, int rowTupleIndex, int columnTupleIndex)
		{
			IProviderRsDataCell dataCell = this.getOriginalDataCell(columnTupleIndex, rowTupleIndex);

			insertResultSet.getDataCells().add(dataCell);
		}

		/// <summary>
		/// This method will return the data cell at the specified position. If there is no data cell object there the
		/// <seealso cref="EMPTY_DATA_CELL"/> will be returned.
		/// </summary>
		private IProviderRsDataCell getOriginalDataCell(int columnTupleIndex, int rowTupleIndex)
		{
			int coordinate = this.getOriginalDataCellCoordinate(columnTupleIndex, rowTupleIndex);

			IProviderRsDataCell dataCell = (IProviderRsDataCell) this.dataCells.get(coordinate);

			if (dataCell == null)
			{
				return EMPTY_DATA_CELL;
			}
			return dataCell;
		}

		/// <summary>
		/// This method returns a subset of the current result set. It is used during the drilldown/details functionality.
		/// This subset includes all data cells of the actual result at the requested tuples of the according
		/// <seealso cref="IProviderRsAxis"/>.
		/// 
		/// For each tuple of each axis a
		/// <seealso cref="ProviderRsDetailAccessCharacteristicContext detail axis context information"/> must be provided.
		/// </summary>
		/// <param name="context">
		/// Specifies a contexts with the axis characteristics and their related fields, which are used to retrieve
		/// the result set. </param>
		/// <returns> A new result set as a subset of the actual result </returns>
		/// <seealso cref="getDetailTuples(List, List, List)"/>
		/// <seealso cref="addDetailsDataCell(RelResultSet, int, int)"/>
		/// <seealso cref="getOriginalDataCell(int, int)"/>
		/// <seealso cref="getOriginalDataCellCoordinate(int, int)"/>
		public virtual RelResultSet getDetails(IProviderRsDetailAccess context)
		{
			// The detail result set shares the query view and the relational query but gets its
			// own axes and cell lists.
			RelResultSet resultSet = new RelResultSet(this.queryView, this.relationalQuery);
			RelRsDetailAccess detailAccess = (RelRsDetailAccess) context;
			//
			// Determine the details tuples
			//
			this.getDetailTuples(resultSet.columns.getTuples(), this.columns.getOriginalTuples(), detailAccess.getAxisDetails(Axis.COLUMNS));
			this.getDetailTuples(resultSet.rows.getTuples(), this.rows.getOriginalTuples(), detailAccess.getAxisDetails(Axis.ROWS));

			resultSet.numberOfRows = resultSet.rows.getTuples().size();
			resultSet.numberOfColumns = resultSet.columns.getTuples().size();
			// The capacity is set while the list starts empty. addDetailsDataCell then appends
			// cells in row-major order, matching getDataCellCoordinate.
			resultSet.dataCells = new ArrayList(resultSet.rows.getTuples().size() * resultSet.columns.getTuples().size());

			//
			// Fill the new result set using the details tuple definition
			//
			if (resultSet.rows.getTuples().size() == 0)
			{
				Iterator columnIterator = resultSet.columns.getTuples().iterator();
				while (columnIterator.hasNext())
				{
					IProviderRsAxisTuple tuple = (IProviderRsAxisTuple) columnIterator.next();
					// The original axis indices are used, so the cells come from the uncollapsed
					// grid of this result set.
					this.addDetailsDataCell(resultSet, 0, ((RelRsAxisTuple) tuple).getIndexOnAxis());
				}
			}
			else if (resultSet.columns.getTuples().size() == 0)
			{
				Iterator rowIterator = resultSet.rows.getTuples().iterator();
				while (rowIterator.hasNext())
				{
					IProviderRsAxisTuple rowTuple = (IProviderRsAxisTuple) rowIterator.next();
					this.addDetailsDataCell(resultSet, ((RelRsAxisTuple) rowTuple).getIndexOnAxis(), 0);
				}
			}
			else
			{
				Iterator rowIterator = resultSet.rows.getTuples().iterator();
				while (rowIterator.hasNext())
				{
					IProviderRsAxisTuple rowTuple = (IProviderRsAxisTuple) rowIterator.next();
					Iterator columnIterator = resultSet.columns.getTuples().iterator();
					while (columnIterator.hasNext())
					{
						IProviderRsAxisTuple columnTuple = (IProviderRsAxisTuple) columnIterator.next();
						this.addDetailsDataCell(resultSet, ((RelRsAxisTuple) rowTuple).getIndexOnAxis(), ((RelRsAxisTuple) columnTuple).getIndexOnAxis());
					}
				}
			}

			//
			// Collapse nodes of hierarchies in result set
			//
			resultSet.collapseNodes(true);

			return resultSet;
		}

		/// <summary>
		/// This method returns a new object of <seealso cref="RelRsDetailAccess"/>. This object will be filled out
		/// client-side with the details fields.
		/// </summary>
		/// <seealso cref="getDetails(IProviderRsDetailAccess)"/>
		public virtual RelRsDetailAccess createDetailAccess()
		{
			return new RelRsDetailAccess();
		}

		/// <summary>
		/// This method returns a new object of <seealso cref="RelRsDetailAccessCharacteristicContext"/>. This object will be
		/// filled out client-side with the characteristic and the desired focus members. </summary>
		/// <param name="characteristic"> the characteristic to be drilled on </param>
		/// <returns> the new object </returns>
		/// <seealso cref="getDetails(IProviderRsDetailAccess)"/>
		public virtual RelRsDetailAccessCharacteristicContext createCharacteristicContext(IProviderQvCharacteristic characteristic)
		{
			return new RelRsDetailAccessCharacteristicContext(characteristic);
		}

		public override ISessionAnchor getSessionAnchor()
		{
			return this.queryView.getSessionAnchor();
		}

		/// <summary>
		/// This method will prepare the results processing when caching it for <seealso cref="IProviderResultSet"/>.
		/// </summary>
		/// <seealso cref="setupResultSet()"/>
		/// <seealso cref="processCurrentProviderResultSet()"/>
		public virtual void refresh(bool readRecords)
		{
			IStatisticEvent profilingEvent = this.statisticsManager.startProfilingEvent("Refresh relational data");

			// Reading can be skipped, in which case the previously loaded record storage is set up
			// again under the current selection.
			int doNotReadData = readRecords ? 0 : 1;

			if (doNotReadData == 0)
			{
				int doSendQuery = 1;

				// The server state is synchronized before the check below, which relies on the
				// requested fields being current.
				this.queryView.synchronizeServerState();
				// if there are any data cells, then the determined query must return values at least for these data cells
				if (this.queryView.getDataCells().size() == 0 && this.queryView.getAxis(Axis.ROWS).getCharacteristics().size() == 0 && this.queryView.getAxis(Axis.COLUMNS).getCharacteristics().size() == 0)
				{
					// because there are no data cells then only characteristics that had been requested for the result set must return some
					// values - this should be assured by calling ProviderQueryView.synchronizeServerState()
					doSendQuery = this.queryView.supportsSelectiveAccess() ? 0 : 1;
					// if this.queryView does not contain characteristics for request then it means that
					// this.queryView.requestedFields contain non-EndUser characteristics
					// (hidden, hierarchy, display) - return nonempty data set only in case that provider
					// supports selective access
				}

				if (doSendQuery == 1)
				{
					// NO_DATA holds unless records are actually read below. An empty selection
					// therefore skips the database round trip.
					this.storageState = ResultSet.State.NO_DATA_AVAILABLE;

					// No data to get, when the selection is empty: Query would always return 0 records.
					if (!this.queryView.getSelectionState().isEmpty())
					{
						IStatisticEvent profilingRelationalResult = this.statisticsManager.startProfilingEvent("Read relational result set");
						this.currentResultSet = this.relationalQuery.getResultSet();
						this.statisticsManager.endEvent(profilingRelationalResult);

						if (this.currentResultSet is IVariableRequestor)
						{
							this.currentResultSetVariableRequestor = (IVariableRequestor)this.currentResultSet;
							// Variables may already have been submitted before this point. In that
							// case there is nothing to wait for.
							if (this.currentResultSetVariableRequestor.hasVariables()) // processVariables may have been called during our event (see hasVariables())
							{
								// We need to submit variables in the variable request chain
								if (this.currentResultSetVariableRequestor.getVariableProcessor().hasInputVariables())
								{
									// Register for event when variables are submitted.
									// We have to wait until the event happens, because we do not want to read our database.
									this.storageState = ResultSet.State.UNSUBMITTED_VARIABLES;
									this.currentResultSetVariableRequestor.registerEventListener(IVariableRequestor.VARIABLES_SUBMIT_PROCESSED, this);
								}
								else
								{
									// Without input variables, the variables are submitted at once
									// and the records are read in the same call.
									this.currentResultSetVariableRequestor.getVariableProcessor().submitVariables();
									this.currentResultSetVariableRequestor = null;
								}
							}
							else
							{
								// submitVariables have happened in the meantime.
								this.currentResultSetVariableRequestor = null;
							}
						}
						// As information from the result set is processed later, this is moment to read data
						// from the database, connection will be closed.
						// No need to be locked, but when we have further variables the results'll be processed at
						// a later time.

						if (this.storageState != ResultSet.State.UNSUBMITTED_VARIABLES)
						{
							this.processCurrentProviderResultSet();
						}
					}
				}
			}

			// In the UNSUBMITTED_VARIABLES state resultSetState keeps its previous value until
			// onEvent runs setupResultSet.
			if (this.storageState != ResultSet.State.UNSUBMITTED_VARIABLES)
			{
				this.setupResultSet();
			}

			this.statisticsManager.endEvent(profilingEvent);
		}

		public virtual ResultSet.State getState()
		{
			return this.resultSetState;
		}

		/// <summary>
		/// This method provides an option whether the resultset really contains data or if the underlying resultset/query was
		/// empty or filters did not produce a match to any data record returned by iterating the underlying relational query.
		/// 
		/// <return> true if there are data cells surviving the iteration over the underlaying relational query,
		/// false if there are no data cells at all. </return>
		/// </summary>
		public virtual bool containsDataCells()
		{
			if (this.dataCells == null)
			{
				return false;
			}
			else if (dataCells.size() > 0)
			{
				// Counts the allocated slots, and null slots count too. Collapsed copies are not
				// considered.
				return true;
			}
			return false;
		}

		/// <summary>
		/// This method provides information about the data cells.</summary>
		public virtual IProviderRsDataCell getDataCell(int column, int row)
		{
			int coordinate = getDataCellCoordinate(column, row);
			// Reads the collapsed grid when one exists. The coordinate uses the current, possibly
			// reduced, column count.
			IProviderRsDataCell dataCell = (IProviderRsDataCell) this.getDataCells().get(coordinate);

			if (dataCell == null)
			{
				return EMPTY_DATA_CELL;
			}
			return dataCell;
		}

		/// <summary>
		/// Returns the variable processor of the associated result set. May be null.
		/// </summary>
		public virtual IVariableProcessor getVariableProcessor()
		{
			if (this.currentResultSetVariableRequestor != null && this.currentResultSetVariableRequestor.hasVariables())
			{
				return this.currentResultSetVariableRequestor.getVariableProcessor();
			}
			return null;
		}

		/// <summary>
		/// This method determinines whether variables are present in our processing.
		/// </summary>
		public virtual bool hasVariables()
		{
			return this.currentResultSetVariableRequestor != null && this.currentResultSetVariableRequestor.hasVariables();
		}

		/// <summary>
		/// When we wait for a response from a source (RelationalResultSet) and this responds with an <seealso cref="IEvent"/>,
		/// our onEvent() implementation will be called. </summary>
		/// <param name="event"> Information about the triggering event. </param>
		public virtual void onEvent(IEvent @event)
		{
			IStatisticEvent profilingEvent = this.statisticsManager.startProfilingEvent("Refresh relational data");

			// The order matters: records are read into storage before the grid is built from them,
			// and listeners are notified only after both steps.
			this.processCurrentProviderResultSet();
			this.setupResultSet();

			this.statisticsManager.endEvent(profilingEvent);

			this.raiseEvent(IVariableRequestor.VARIABLES_SUBMIT_PROCESSED);
		}

		public virtual string getDefaultVariableVariantContextName()
		{
			return null;
		}

		public virtual VariantContextType getDefaultVariableVariantContextType()
		{
			return null;
		}

		/// <summary>
		/// This method tells the underlaying query to cache itself (again). Obviously it is a call to refresh the underlaying
		/// database query.
		/// </summary>
		public virtual void refreshData()
		{
			if (this.relationalQuery.getResultSet() != null)
			{
				IRecords records = this.relationalQuery.getResultSet().getRecords();
				if (records is IRecordsRefreshable)
				{
					((IRecordsRefreshable)records).refreshData();
				}
			}
			// Marks the query view to read records again, so the next refresh requests data from
			// the database.
			this.queryView.enableReadRecords();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		IProviderRsDetailAccess IProviderRsDrillOperationSupport.createDetailAccess()
		{
			return this.createDetailAccess();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		IProviderResultSet IProviderRsDrillOperationSupport.getDetails(IProviderRsDetailAccess iprda)
		{
			return this.getDetails(iprda);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		IProviderRsDetailAccessCharacteristicContext IProviderRsDrillOperationSupport.createCharacteristicContext(IProviderQvCharacteristic ipqc)
		{
			return this.createCharacteristicContext(ipqc);
		}

		/// <summary>
		/// This class holds and handles the final data cells.
		/// </summary>
		internal sealed partial class DataCellStorage : java.lang.Object
		{
			/// <summary>
			/// Contains the simple a.k.a. final data cells.
			/// </summary>
			private HashMap map;

			/// <summary>
			/// Contains the sets of data cells that shall be aggregated into the final data cells.
			/// </summary>
			private HashMap aggregationMap;

			/// <summary>
			/// lookup item to avoid too many objects during search
			/// </summary>
			private Key searchKey;

			/// <summary>
			/// Calculates the coordinate of the input and calls a onto the corresponding data cell object.
			/// </summary>
			internal void add(RelRsAxisTupleElement columnElement, RelRsAxisTupleElement rowElement, RelRsDataCell dataCell)
			{
				RelRsDataCell existingEntry = this.get(columnElement, rowElement);
				if (existingEntry == null)
				{
					DataCellStorage.Key key = new Key();
					key.columnElement = columnElement;
					key.rowElement = rowElement;

					// A copy is stored so that later aggregation never changes the cell that
					// record storage handed out for this record.
					RelRsDataCell newCell = dataCell.copy();
					this.map.put(key, newCell);
				}
				else
				{
					DataCellStorage.Key key = new Key();
					key.columnElement = columnElement;
					key.rowElement = rowElement;

					LinkedHashSet aggregationSet;

					//RQBUGS-281: Second part of bug (First see SingleDataCellSet)
					//If existingEntry == dataCell and the coordinates (key) matches then dataCell has
					//been added twice due to an iteration problem
					if (!aggregationMap.containsKey(key))
					{
						aggregationSet = new LinkedHashSet();
						aggregationSet.add(existingEntry);
						this.aggregationMap.put(key, aggregationSet);
					}

					aggregationSet = (LinkedHashSet) this.aggregationMap.get(key);

					// Do not add the same data cell twice
					if (!aggregationSet.contains(dataCell))
					{
						aggregationSet.add(dataCell);
					}
				}
			}

			/// <summary>
			/// This method aggregates the data cells spooling through <seealso cref="DataCellStorage.aggregationMap"/> and
			/// transferring calculated results to <seealso cref="DataCellStorage.map"/>.
			/// </summary>
			internal void aggregate()
			{
				Iterator it = this.aggregationMap.entrySet().iterator();
				while (it.hasNext())
				{
					MapEntry entry = (MapEntry)it.next();
					// Prepare result
					RelStructureMemberDataCell relStructureMemberDataCell = ((RelRsDataCell) ((LinkedHashSet) entry.getValue()).iterator().next()).getRelStructureMemberDataCell();
					RelRsDataCell result = RelRsDataCell.calculateResult(relStructureMemberDataCell, (Set) entry.getValue());

					// Add result
					this.map.put((DataCellStorage.Key) entry.getKey(), result);
				}
			}

			/// <summary>
			/// Returns an iterator of the simple data cells.
			/// </summary>
			internal Iterator iterator()
			{
				return this.map.entrySet().iterator();
			}

			/// <summary>
			/// Constructor to create an empty datacell storage.
			/// </summary>
			internal DataCellStorage(int numRows)
			{
				this.map = new HashMap(numRows);
				this.aggregationMap = new HashMap(numRows);
				// The single search key is created once per storage and reused by every get call.
				this.searchKey = new Key();
			}

			/// <summary>
			/// Resets the datacell storage.
			/// </summary>
			internal void reset(int numRows)
			{
				// The maps are cleared and then replaced, which also sizes the new maps to the
				// current record count.
				this.map.clear();
				this.aggregationMap.clear();

				// RQBUGS-20 - Memory usage: Predefine the size of the maps;
				this.map = new HashMap(numRows);
				this.aggregationMap = new HashMap(numRows);

				// The search key is cleared so it keeps no references to tuple elements from the
				// previous setup.
				this.searchKey.columnElement = null;
				this.searchKey.rowElement = null;
			}

			/// <summary>
			/// This method returns a simple data cell from the <seealso cref="DataCellStorage.map"/>. It uses an internal key
			/// concept.
			/// </summary>
			internal RelRsDataCell get(RelRsAxisTupleElement columnElement, RelRsAxisTupleElement rowElement)
			{
				// The shared search key is reused on every lookup to avoid allocating a key each
				// time. It must never be stored in the map, which is why add creates a fresh Key
				// before putting.
				this.searchKey.columnElement = columnElement;
				this.searchKey.rowElement = rowElement;

				return (RelRsDataCell) this.map.get(this.searchKey);
			}

			/// <summary>
			/// This is the key class of this storage class. It will act as a key to identify the position (coordinate) of each
			/// cell in the result set.
			/// </summary>
			internal sealed partial class Key : java.lang.Object
			{
				internal dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsAxisTupleElement columnElement;

				internal dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsAxisTupleElement rowElement;

				/// <summary>
				/// Initializes an empty <seealso cref="Key"/> object.
				/// </summary>
				internal Key()
				{
				}

				/// <summary>
				/// Compares the returned data cell with this. This one for determine duplicate cells per coordinate. </summary>
				/// <param name="o"> Left operand in comparison. ( this == o ) </param>
				/// <returns> boolean Returns true if all tuple elements matches ( column, row ). </returns>
				public override bool equals(object o)
				{
					if (o == null)
					{
						return false;
					}
					if (o is Key)
					{
						Key key = (Key)o;
						// Equality is by reference on both tuple elements, so two keys match only
						// if they point at the very same element objects. A null element matches
						// only null.
						return key.rowElement == this.rowElement && key.columnElement == this.columnElement ? true : false;
					}
					return false;
				}

				/// <summary>
				/// This method provides hashCode according to an optimized algorithm.
				/// 
				/// The algorithm has been extended for the case that we have only one of the two tuples - getting the other
				/// one from the key.
				/// </summary>
				public override int hashCode()
				{
					// With only one element present, its id alone is the hash. With neither, the
					// hash is 0, which is the key used for a grid that has no tuples on either
					// axis.
					if (this.columnElement == null)
					{
						if (this.rowElement == null)
						{
							// No elements
							return 0;
						}
						// The algorithm has 0 for all elements
						return this.rowElement.getId();
					}

					if (this.rowElement == null)
					{
						// The algorithm has 0 for all elements
						return this.columnElement.getId();
					}

					// Case there are enough bits
					if (this.columnElement.getId() > 32768)
					{
						// Once the column id exceeds 32768, shifting it left by 16 bits would
						// overflow, so the two ids are simply added; colliding hashes are still
						// told apart by equals.
						return this.columnElement.getId() + this.rowElement.getId();
					}
					// Packs the column id into the upper 16 bits and the row id into the lower
					// bits. Example: column id 3 and row id 5 give 3 * 65536 + 5 = 196613.
					return (this.columnElement.getId() << 16) + this.rowElement.getId();
				}
			}
		}
	}
}

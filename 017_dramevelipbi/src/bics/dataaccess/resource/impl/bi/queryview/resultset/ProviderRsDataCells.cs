/*
 * Builds and holds the grid of data cells for one provider result set from an RFC table of cell
 * rows, and hands them out by position, by axis tuples or in bulk. setup must run first: it resets
 * cached state through destroyData, sizes a row-major array of columns*rows slots, and creates a
 * string or numeric cell object for each table row. Slots the server left empty are filled lazily
 * with null-cell objects when read. Cells report edits through notifyNewValue and revertValue.
 * Cells for data-entry tuples are created on demand and kept in a map keyed by the tuple pair, and
 * a cell mask fetched once from the server decides whether new cells can be posted.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.fieldaccessors;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.util.memory;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset
{
	/// <summary>
	/// provides access to cell content of one single provider result set for the java client
	/// </summary>
	[Implements(new string[] {"dramevel.ip.bi.base.application.base.impl.IDestructible"})]
	public class ProviderRsDataCells : java.lang.Object, IDestructible
	{
		// Cached result of getFixKidPart; -1 means neither structure exists, otherwise the sum
		// built from the fixed SIDs.
		private int fixKidPart;

		// True when setup found both axes filled, read at least one cell row, or kept a non-empty
		// array during a delta update with one axis.
		internal bool dataCellsContained;

		internal ProviderRsCurrencyUnitContainer currencyUnit;

		internal ProviderResultSet resultSet;

		// Guards fixKidPart; cleared by destroyData so the value is recomputed after each setup.
		private bool fixKidPartCalculated;
		// Rows of the server cell mask; null until supportsNewDataCells first runs, and it doubles
		// as that method's "already fetched" flag.
		private IRfcTable dataEntryMask;
		private bool supportsNewValues;
		// Cached list view built by getDataCells(); dropped by destroyData so the next call
		// rebuilds it from the current array.
		internal java.util.ArrayList dataCellList;
		// Created on the first notifyNewValue call, so getChangedDataCells returns null until some
		// cell reports an edit.
		private java.util.Set changedDataCells;
		// Cells for data-entry tuples, keyed by NewDataCellKey; created on the first such lookup.
		private java.util.Map newDataCells;
		// Row-major cell slots: the cell at zero-based column c and row r sits at c + r * columns.
		internal ProviderRsDataCellBase[] dataCells;
		internal int columns;
		internal int rows;
		private bool dataCellsHaveDocuments;

		// Called by a cell when its value changes; the set starts with capacity 20 and holds each
		// cell at most once.
		internal virtual void notifyNewValue(ProviderRsDataCellBase dataCell)
		{
			if (this.changedDataCells == null)
			{
				this.changedDataCells = new java.util.HashSet(20);
			}
			this.changedDataCells.add(dataCell);
		}

		// Undoes notifyNewValue for one cell; does nothing if no cell was ever reported.
		internal virtual void revertValue(ProviderRsDataCellBase dataCell)
		{
			if (this.changedDataCells != null)
			{
				this.changedDataCells.remove(dataCell);
			}
		}

		public virtual void destroy()
		{
			this.destroyData(false);
		}

		internal ProviderRsDataCells(ProviderResultSet resultSet, ProviderRsCurrencyUnitContainer container)
		{
			this.fixKidPart = 0;
			this.dataCellsContained = false;
			this.currencyUnit = container;
			this.resultSet = resultSet;
		}

		// In a delta update the existing array is kept when present, so slots not named by the new
		// rows keep their earlier cell objects; otherwise a fresh array of columns*rows slots is
		// made.
		internal virtual void setup(int columns, int rows, IRfcTable dataCells, IRfcTable members, IRfcTable memberPresentation, bool isDeltaUpdate)
		{
			int isDeltaUpdateSafe = (isDeltaUpdate) ? 1 : 0;
			// guarantee recreation of cell objects
			destroyData(isDeltaUpdateSafe != 0);
			DataCellAccessor dataCellAccessor = this.resultSet.getDataCellAccessor(dataCells);
			this.columns = columns;
			this.rows = rows;
			int cellsCount = columns * rows;
			// A delta update with a null array still allocates, so the index writes below always
			// have a target.
			if (this.dataCells == null || isDeltaUpdateSafe == 0)
			{
				this.dataCells = new ProviderRsDataCellBase[cellsCount];
			}
			dataCells.firstRow();
			java.util.List columnTuples = this.resultSet.getAxis(Axis.COLUMNS).getTuples();
			java.util.List rowTuples = this.resultSet.getAxis(Axis.ROWS).getTuples();
			// An axis without tuples means the accessor's column or row is not read and the index
			// stays 1 on that side.
			int rowAxisState = ((rowTuples.size() > 0) ? 1 : 0);
			int columnAxisState = ((columnTuples.size() > 0) ? 1 : 0);
			// tuple of last cell
			IProviderRsAxisTuple columnTuple = null;
			IProviderRsAxisTuple rowTuple = null;
			int lastRow = -1;
			int lastColumn = -1;
			ProviderQueryView view = this.resultSet.getQueryView();
			this.resultSet.clearDataCellSettings();
			this.dataCellsContained = (columnAxisState != 0 && rowAxisState != 0);
			// having both axes is the standard cell case
			if (!this.dataCellsContained && isDeltaUpdateSafe != 0)
			{
				// delta update can have one single cell as result (e.g. SAP_DO2, NW2004, S_CC..)
				if ((columnAxisState != 0 && rowAxisState == 0) || (columnAxisState == 0 && rowAxisState != 0))
				{
					this.dataCellsContained = (this.dataCells != null && this.dataCells.Length > 0);
				}
			}
			// SID-based query data cells refresh their mapping cache before any cell is built from
			// them.
			java.util.Iterator queryDataCells = view.getDataCells().iterator();
			while (queryDataCells.hasNext())
			{
				ProviderQvDataCell dc = (ProviderQvDataCell)queryDataCells.next();
				if (dc is ProviderQvDataCellSID)
				{
					((ProviderQvDataCellSID)dc).refreshMappingCache();
				}
			}
			// create the cells
			int currentColumn = 1;
			int currentRow = 1;
			int rfcRow = 0;
			int rfcRowCount = (dataCells.size());
			for (; rfcRow < rfcRowCount; rfcRow++)
			{
				// A memory checkpoint is requested at row 0 and then every 500 rows.
				if (rfcRow % 500 == 0)
				{
					MemoryCheck.assureCheckPoint(16 * 4);
				}
				// first cell happens in any case
				this.dataCellsContained = true;
				// get column index
				if (columnAxisState != 0)
				{
					currentColumn = dataCellAccessor.getColumn(dataCells);
					// do not get tuple for each data cell
					if (currentColumn != lastColumn)
					{
						columnTuple = (IProviderRsAxisTuple)columnTuples.get(currentColumn - 1);
					}
				}
				// get row index
				if (rowAxisState != 0)
				{
					currentRow = dataCellAccessor.getRow(dataCells);
					// do not get tuple for each data cell
					if (currentRow != lastRow)
					{
						rowTuple = (IProviderRsAxisTuple)rowTuples.get(currentRow - 1);
					}
				}
				// The accessor gives 1-based positions; for example with 4 columns, column 3 and
				// row 2 map to 2 + 4 * 1 = 6.
				int dataCellIndex = currentColumn - 1 + this.columns * (currentRow - 1);
				int cudimId = dataCellAccessor.getCudimId(dataCells);
				IProviderRsCurrencyUnit tunit = this.currencyUnit.get(cudimId);
				createDataCell(dataCellIndex, view, dataCellAccessor, dataCells, tunit, columnTuple, rowTuple, members, memberPresentation, isDeltaUpdateSafe != 0);
				dataCells.nextRow();
			}
		}

		public virtual bool containsDataCells()
		{
			return this.dataCellsContained;
		}

		// Both indices are zero-based; a slot with no cell gets a null-cell object, stored so
		// later calls return the same object. setup must have run so the array exists.
		public virtual IProviderRsDataCell getDataCell(int column, int row)
		{
			int dataCellIndex = column + (row * this.columns);
			if (this.dataCells[dataCellIndex] == null)
			{
				ProviderRsDataCellNull.ensureInitialized();
				ProviderRsDataCellNull nullCell = new ProviderRsDataCellNull();
				nullCell.setup(this.resultSet, row, column);
				this.dataCells[dataCellIndex] = nullCell;
			}
			return this.dataCells[dataCellIndex];
		}

		// Returns cells in row-major order, e.g. with 3 columns index 4 is column 1 of row 1,
		// creating null cells for empty slots as it walks; the list is built once per setup.
		public virtual java.util.List getDataCells()
		{
			if (this.dataCellList == null)
			{
				int cellCount = this.columns * this.rows;
				this.dataCellList = new java.util.ArrayList(cellCount);
				int row = 0;
				int column = 0;
				for (int i = 0; i < cellCount; i++)
				{
					if (this.dataCells[i] == null)
					{
						ProviderRsDataCellNull.ensureInitialized();
						ProviderRsDataCellNull nullCell = new ProviderRsDataCellNull();
						nullCell.setup(this.resultSet, row, column);
						this.dataCells[i] = nullCell;
					}
					this.dataCellList.add(this.dataCells[i]);
					column++;
					if (column >= this.columns)
					{
						column = 0;
						row++;
					}
				}
			}
			return this.dataCellList;
		}

		// May return null when no cell has reported a change since the object was created.
		public virtual java.util.Set getChangedDataCells()
		{
			return this.changedDataCells;
		}

		public virtual java.util.Map getDataEntryNewDataCells()
		{
			return this.newDataCells;
		}

		public virtual void removeDataEntryNewDataCells()
		{
			if (this.newDataCells != null)
			{
				this.newDataCells.clear();
			}
		}

		// A null tuple counts as index 0 on that axis. A tuple not among the axis tuples is
		// checked against the data-entry tuples only when the axis has data entry enabled.
		public virtual IProviderRsDataCell getDataCell(ProviderRsAxisTupleBase columnTuple, ProviderRsAxisTupleBase rowTuple)
		{
			int columnIndex = 0;
			int addColumnIndex = 0;
			int rowIndex = 0;
			int addRowIndex = 0;
			if (columnTuple != null)
			{
				columnIndex = this.resultSet.getAxis(Axis.COLUMNS).getTuples().indexOf(columnTuple);
				if (columnIndex < 0 && ((IProviderRsDataEntrySupport)this.resultSet.getAxis(Axis.COLUMNS)).isDataEntryEnabled())
				{
					addColumnIndex = (((IProviderRsAxisDataEntrySupport)this.resultSet.getAxis(Axis.COLUMNS)).getDataEntryTuples().contains(columnTuple) ? 1 : 0);
				}
			}
			if (rowTuple != null)
			{
				rowIndex = this.resultSet.getAxis(Axis.ROWS).getTuples().indexOf(rowTuple);
				if (rowIndex < 0 && ((IProviderRsDataEntrySupport)this.resultSet.getAxis(Axis.ROWS)).isDataEntryEnabled())
				{
					addRowIndex = (((IProviderRsAxisDataEntrySupport)this.resultSet.getAxis(Axis.ROWS)).getDataEntryTuples().contains(rowTuple) ? 1 : 0);
				}
			}
			// Neither tuple is a data-entry tuple: return the grid cell if both were found,
			// otherwise null.
			if (addColumnIndex == 0 && addRowIndex == 0)
			{
				if (rowIndex >= 0 && columnIndex >= 0)
				{
					return getDataCell(columnIndex, rowIndex);
				}
				return null;
			}
			// the tuples are not both on ROWS or COLUMNS axis; so we have a data entry tuple
			// and we create a new data cell based on a unique combination of the two tuples
			ProviderRsDataCells.NewDataCellKey cellKey = new ProviderRsDataCells.NewDataCellKey(columnTuple, rowTuple);
			IProviderRsDataCell cell;
			// A pair already seen returns the cached cell, so repeated lookups hand back the same
			// object.
			if (this.newDataCells != null)
			{
				cell = (IProviderRsDataCell)this.newDataCells.get(cellKey);
				if (cell != null)
				{
					return cell;
				}
			}
			else
			{
				newDataCells = new java.util.HashMap();
			}
			ProviderRsDataCellNewTuples nt = new ProviderRsDataCellNewTuples();
			nt.setup(this.resultSet, columnTuple, rowTuple);
			this.newDataCells.put(cellKey, nt);
			return nt;
		}

		// Fetches the mask once and caches both the rows and the result until destroyData clears
		// them; the same call also adds the returned currency units to the result set.
		internal virtual bool supportsNewDataCells()
		{
			// find out whether we can post new data cells to the server by checking if
			// Tech.Kid.PartX = 0 is part of the Fix Kid Mask of our server result set
			if (this.dataEntryMask == null)
			{
				IRfcFunction function = this.resultSet.queryView.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_DATA_CELL_MASK");
				function.execute();
				IRfcStructure export = function.getExportingParameters();
				// see SAP Note 674230: API supression failed for waxex - don't honor 
				// error messages
				IRfcStructure import = function.getTablesParameters();
				this.resultSet.currencyUnit.add(export.getTable("E_TH_CURRENCY_UNIT"), import.getTable("E_T_CUDIM_INFO"));
				this.dataEntryMask = import.getTable("E_T_DATA_CELLS");
				this.supportsNewValues = false;
				this.dataEntryMask.beforeFirstRow();
				// The loop stops at the first row whose NOINPUT flag is false, so one input-ready
				// row is enough.
				while (!this.supportsNewValues && this.dataEntryMask.nextRow())
				{
					// check whether we really need the active cells, 'cause
					// this is a serious slow down.
					this.supportsNewValues = (!((IRfcStructure)this.dataEntryMask).getBoolean("NOINPUT")) ? true : false;
				}
			}
			return this.supportsNewValues;
		}

		// Calls resetDeltaUpdate on every slot of the current array.
		public virtual void resetDataCellsDeltaUpdate()
		{
			if (this.dataCells != null)
			{
				foreach (ProviderRsDataCellBase dataCell in this.dataCells)
				{
					dataCell.resetDeltaUpdate();
				}
			}
		}

		// Both branches reset the mask, the list cache and the two edit collections; only a full
		// reset also drops the cell array. The collections are cleared rather than replaced, so
		// sets already handed out through the getters become empty.
		private void destroyData(bool isDeltaUpdate)
		{
			int isDeltaUpdateSafe = (isDeltaUpdate) ? 1 : 0;
			if (isDeltaUpdateSafe != 0)
			{
				this.fixKidPartCalculated = false;
				this.dataEntryMask = null;
				this.supportsNewValues = false;
				this.dataCellList = null;
				if (this.changedDataCells != null)
				{
					this.changedDataCells.clear();
				}
				if (this.newDataCells != null)
				{
					this.newDataCells.clear();
				}
			}
			else
			{
				this.dataCells = null;
				this.fixKidPartCalculated = false;
				this.dataEntryMask = null;
				this.supportsNewValues = false;
				this.dataCellList = null;
				if (this.changedDataCells != null)
				{
					this.changedDataCells.clear();
				}
				if (this.newDataCells != null)
				{
					this.newDataCells.clear();
				}
			}
		}

		// String-typed values get a string cell that also reads members and their presentation;
		// any other type gets a numeric cell, which sets the documents flag if it has a document.
		protected internal virtual void createDataCell(int index, ProviderQueryView queryView, DataCellAccessor dataCellAccessor, IRfcTable dataCells, IProviderRsCurrencyUnit currencyUnit, IProviderRsAxisTuple columnTuple, IProviderRsAxisTuple rowTuple, IRfcTable members, IRfcTable memberPresentation, bool isDeltaUpdate)
		{
			int isDeltaUpdateSafe = (isDeltaUpdate) ? 1 : 0;
			ValueType type = dataCellAccessor.getValueType(dataCells);
			if (type.isString())
			{
				ProviderRsDataCellString cell = new ProviderRsDataCellString();
				cell.setup(this.resultSet, dataCellAccessor, dataCells, currencyUnit, columnTuple, rowTuple, members, memberPresentation);
				cell.setDeltaUpdate(isDeltaUpdateSafe != 0);
				this.dataCells[index] = cell;
			}
			else
			{
				ProviderRsDataCell cell = new ProviderRsDataCell();
				cell.setup(this.resultSet, dataCellAccessor, dataCells, currencyUnit, columnTuple, rowTuple);
				cell.setDeltaUpdate(isDeltaUpdateSafe != 0);
				this.dataCells[index] = cell;
				if (cell.hasDocument())
				{
					this.dataCellsHaveDocuments = true;
				}
			}
		}

		// Returns 0 unless the structure is on the free axis and its component in the selection's
		// cartesian product, matched by reference, yields exactly one member; then it returns that
		// member's id.
		private int getFixSid(IProviderQvStructure structure)
		{
			int sid = 0;
			if (structure != null && this.resultSet.queryView.getAxis(Axis.FREE).getCharacteristics().contains(structure))
			{
				java.util.List components = this.resultSet.queryView.getSelectionState().getCartesianProduct().getComponents();
				for (int j = 0, n = components.size(); j < n; j++)
				{
					IProviderComponent component = (IProviderComponent)components.get(j);
					if ((object)component.getInfoObject() == (object)structure)
					{
						java.util.List fixedMembers = ((IProviderMemberAccessSupport)structure).getMembers(component, 2);
						if (fixedMembers.size() != 1)
						{
							break;
						}
						sid += ((IBIProviderObject)fixedMembers.get(0)).getId();
						break;
					}
				}
			}
			return sid;
		}

		// Bounds are inclusive and zero-based, filled row by row; columns 1..2 and rows 0..1 give
		// (1,0), (2,0), (1,1), (2,1). Empty slots become null cells through getDataCell.
		public virtual java.util.List getDataCells(int columnFrom, int rowFrom, int columnTo, int rowTo)
		{
			int resultCount = (((columnTo - columnFrom) + 1) * ((rowTo - rowFrom) + 1));
			java.util.ArrayList result = new java.util.ArrayList(resultCount);
			for (int row = rowFrom; row <= rowTo; row++)
			{
				for (int column = columnFrom; column <= columnTo; column++)
				{
					result.add(getDataCell(column, row));
				}
			}
			return result;
		}

		// Computed once per setup as the first structure's SID plus the multiplier times the
		// second's; for example SIDs 3 and 7 with multiplier 1000 give 7003.
		public virtual int getFixKidPart()
		{
			if (this.fixKidPartCalculated == false)
			{
				ProviderQueryView view = this.resultSet.queryView;
				IProviderQvStructure firstStructure = (IProviderQvStructure)view.getStructure(0);
				IProviderQvStructure secondStructure = (IProviderQvStructure)view.getStructure(1);
				if (firstStructure == null && secondStructure == null)
				{
					//no characteristic on any axis: fixKidPart can't be used to determine a dataCell
					this.fixKidPart = -1;
				}
				else
				{
					this.fixKidPart = getFixSid(firstStructure) + view.getDataCellKidMultiplier() * getFixSid(secondStructure);
				}
				fixKidPartCalculated = true;
			}
			return this.fixKidPart;
		}

		// Throws UnsupportedOperationException when no mask row accepts input; otherwise returns
		// the mask row whose KID field equals the given value.
		internal virtual IRfcStructure getDataEntryMask(int kid)
		{
			if (!this.supportsNewDataCells())
			{
				throw new java.lang.UnsupportedOperationException();
			}
			return this.dataEntryMask.getTableRowByFieldValue("KID", kid);
		}

		// Set by createDataCell when any numeric cell reports a document.
		public virtual bool hasDocuments()
		{
			return this.dataCellsHaveDocuments;
		}

		// Map key for data-entry cells; two keys are equal only when both tuples are the same
		// object references, and either tuple may be null.
		internal sealed class NewDataCellKey : java.lang.Object
		{
			internal IProviderRsAxisTuple columnTuple;

			internal IProviderRsAxisTuple rowTuple;

			internal NewDataCellKey(IProviderRsAxisTuple columnTuple, IProviderRsAxisTuple rowTuple)
			{
				this.columnTuple = columnTuple;
				this.rowTuple = rowTuple;
			}

			/// <summary>
			/// Sums the hash codes of the non-null tuples, so keys that are equal under equals
			/// always hash alike.
			/// </summary>
			public override int hashCode()
			{
				int ret = 0;
				if (this.columnTuple != null)
				{
					ret = this.columnTuple.GetHashCode();
				}
				if (this.rowTuple != null)
				{
					ret += this.rowTuple.GetHashCode();
				}
				return ret;
			}

			public override bool equals(object other)
			{
				if (other is ProviderRsDataCells.NewDataCellKey)
				{
					ProviderRsDataCells.NewDataCellKey otherKey = (ProviderRsDataCells.NewDataCellKey)other;
					if ((object)this.columnTuple == (object)otherKey.columnTuple && (object)this.rowTuple == (object)otherKey.rowTuple)
					{
						return true;
					}
					return false;
				}
				return false;
			}
		}
	}
}

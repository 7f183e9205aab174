/*
 * Models one row of a data grid. It holds the row's cells, the grid that owns it and an optional
 * result-set axis tuple. Its position, headers and messages are not stored on the line; they are
 * looked up from the grid when asked for. Cells come from input strings in the constructors and in
 * updateCells. Cells are padded to the header count only when getState or getCell runs. The line's
 * state is built from the states of its cells, using a cached table that turns cell-state ordinals
 * into fixed codes.
 */
using java.lang;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.@base.application.display.attributes;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.impl {
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid.IDataGridLine"})]
	public class DataGridLine : Object, IDataGridLine {
		internal IDataGrid grid;
		internal ArrayList cells;
		internal IRsAxisTuple tuple;
		private static int[] cellStateOrdinalMap;
		
		public virtual int getLineIndex() {
			// The position is found by searching the grid's line list, so it follows reordering.
			// It is -1 when there is no grid or the grid does not list this line.
			if (grid != null && (Object) grid.getLines() != null && grid.getLines().contains((Object) (this))) {
				return grid.getLines().indexOf((Object) (this));
			}
			return - 1;
		}
		
		// Pads the line with empty-text cells until it has one cell per header. Extra cells beyond
		// the header count are kept, and a line without a grid is left as it is.
		void completeLineCells() {
			if (cells == null) {
				cells = new ArrayList();
			}
			if (grid != null && grid.getHeaders() != null && grid.getHeaders().size() > cells.size()) {
				for (int lenBound = grid.getHeaders().size() - cells.size(), i = 0; i < lenBound; i++) {
					cells.add((Object) (new DataGridCell((IDataGridLine) (this), "")));
				}
			}
		}
		
		// Any null, Error or Invalid cell returns Invalid at once. Otherwise an Initial cell
		// clears both flags, and a NotResolved cell clears only the second flag. For example,
		// [Valid, NotResolved, Resolved] leaves num1=1 and num2=0, which gives NotResolved. An
		// Initial cell leaves both flags 0, which gives Initial. A line with no cells and no
		// headers is also Initial.
		public virtual IDataGridLine.LineState getState(bool strictNotInitial) {
			int strict = strictNotInitial ? 1 : 0;
			// Padding comes first, so header columns without a cell count as empty-text cells
			// instead of being ignored.
			completeLineCells();
			if (cells != null && cells.size() > 0) {
				var num1 = 1;
				var num2 = 1;
				for (Iterator enumerator = ((AbstractList) (cells)).iterator(); enumerator.hasNext(); ) {
					var cell = (IDataGridCell) (enumerator.next());
					if (cell != null) {
						var cellState = cell.getState(strict != 0);
						// The ordinal is translated through the map, so the case numbers stay
						// fixed whatever order CellState declares its constants in.
						switch (getCellStateOrdinalMap()[cellState.ordinal()]) {
							case 2:
								num1 = 0;
								num2 = 0;
								continue;
							case 3:
								return IDataGridLine.LineState.Invalid;
							case 4:
								num2 = 0;
								continue;
							case 5:
								continue;
							case 6:
								continue;
							default:
								return IDataGridLine.LineState.Invalid;
						}
					} else {
						return IDataGridLine.LineState.Invalid;
					}
				}
				if (num1 != 0 && num2 != 0) {
					return IDataGridLine.LineState.Valid;
				}
				if (num1 != 0 && num2 == 0) {
					return IDataGridLine.LineState.NotResolved;
				}
				if (num1 == 0 && num2 != 0) {
					return IDataGridLine.LineState.Resolved;
				}
			}
			return IDataGridLine.LineState.Initial;
		}
		
		// The table is built lazily and then cached in the static field. Ordinals not listed below
		// stay 0 and reach the default branch in getState. Each NoSuchFieldError catch skips a
		// constant that the CellState type lacks. There is no lock, so two threads may each build
		// an identical table.
		internal static int[] getCellStateOrdinalMap() {
			var array = cellStateOrdinalMap;
			if (array != null) {
				return array;
			}
			var array2 = new int[IDataGridCell.CellState.values().Length];
			try {
				array2[(IDataGridCell.CellState.Error.ordinal())] = 1;
			} catch (NoSuchFieldError) {
			}
			try {
				array2[(IDataGridCell.CellState.Initial.ordinal())] = 2;
			} catch (NoSuchFieldError) {
			}
			try {
				array2[IDataGridCell.CellState.Invalid.ordinal()] = 3;
			} catch (NoSuchFieldError) {
			}
			try {
				array2[(IDataGridCell.CellState.NotResolved.ordinal())] = 4;
			} catch (NoSuchFieldError) {
			}
			try {
				array2[(IDataGridCell.CellState.Resolved.ordinal())] = 5;
			} catch (NoSuchFieldError) {
			}
			try {
				array2[IDataGridCell.CellState.Valid.ordinal()] = 6;
			} catch (NoSuchFieldError) {
			}
			return cellStateOrdinalMap = array2;
		}
		
		// Keeps only the grid messages whose line index equals this line's current position, in
		// the grid's order. The result is a new list and is empty when there is no grid.
		public virtual ArrayList getMessages() {
			IDataGrid grid = getGrid();
			var arrayList = new ArrayList();
			if (grid != null && grid.getMessages() != null && grid.getMessages().size() > 0) {
				int lineIndex = getLineIndex();
				for (Iterator enumerator = ((AbstractList) (grid.getMessages())).iterator(); enumerator.hasNext(); ) {
					IDataGridMessage dataGridMessage = (IDataGridMessage) (enumerator.next());
					if (dataGridMessage != null && dataGridMessage.getLineIndex() == lineIndex) {
						arrayList.add((Object) (dataGridMessage));
					}
				}
			}
			return arrayList;
		}
		
		public virtual IDataGrid getGrid() {
			return grid;
		}
	
		public DataGridLine(IDataGrid grid) {
			this.grid = grid;
			cells = new ArrayList();
		}
		
		// Creates one cell per input value, in order. No padding to the header count happens here.
		public DataGridLine(IDataGrid grid, string[] cellInputValues) {
			this.grid = grid;
			cells = new ArrayList();
			if (cellInputValues != null && cellInputValues.Length > 0) {
				var collection = cellInputValues;
				for (var i = 0; i < collection.Length; i++) {
					var inputValue = collection[i];
					this.cells.add((Object) (new DataGridCell((IDataGridLine) (this), inputValue)));
				}
			}
		}
		
		public DataGridLine(IDataGrid grid, List cellInputValues) {
			this.grid = grid;
			cells = new ArrayList();
			if (cellInputValues != null && cellInputValues.size() > 0) {
				for (Iterator enumerator = cellInputValues.iterator(); enumerator.hasNext(); ) {
					string inputValue = (string) (enumerator.next());
					cells.add((Object) (new DataGridCell((IDataGridLine) (this), inputValue)));
				}
			}
		}
		
		// The new grid is accepted only if it already lists this line and the line is not found in
		// its current grid (or has none). Otherwise the method returns false and nothing changes.
		public virtual bool setGrid(IDataGrid grid) {
			if (grid != null && getLineIndex() == - 1 && grid.getLines().contains((Object) (this))) {
				this.grid = grid;
				return true;
			}
			return false;
		}
		
		public virtual ArrayList getHeaders() {
			if (grid != null) {
				return grid.getHeaders();
			}
			return null;
		}
		
		// The line is padded only when the index is past the current cells. The result is still
		// null when the index is at or past the header count.
		public virtual IDataGridCell getCell(int columnIndex) {
			if (cells != null && cells.size() > columnIndex) {
				return (IDataGridCell) (cells.get(columnIndex));
			}
			completeLineCells();
			if (cells != null && cells.size() > columnIndex) {
				return (IDataGridCell) (cells.get(columnIndex));
			}
			return null;
		}
		
		public virtual ArrayList getCells() {
			if (cells == null) {
				cells = new ArrayList();
			}
			return cells;
		}
		
		public virtual bool addCell(IDataGridCell cell) {
			if (cells == null) {
				cells = new ArrayList();
			}
			if (cells.contains((Object) (cell))) {
				return false;
			}
			// The cell must accept this line as its owner before it is added. A refusal leaves the
			// list unchanged and returns false.
			if (cell.getLine() != (Object) this && !cell.setLine((IDataGridLine) (this))) {
				return false;
			}
			cells.add((Object) (cell));
			return true;
		}
		
		public virtual bool insertCell(IDataGridCell cell, int index) {
			if (cells == null) {
				cells = new ArrayList();
			}
			if (cells.contains((Object) (cell))) {
				return false;
			}
			if (cell.getLine() != (Object) this && !cell.setLine((IDataGridLine) (this))) {
				return false;
			}
			// An index outside the current cells appends the cell at the end instead of failing.
			if (index >= 0 && index < cells.size()) {
				cells.add(index, (Object) (cell));
			} else {
				cells.add((Object) (cell));
			}
			return true;
		}
		
		public virtual bool removeCell(int index) {
			if (cells == null) {
				return false;
			}
			if (index < 0 || index >= cells.size()) {
				return false;
			}
			cells.remove(index);
			return true;
		}
		
		public virtual bool setCell(IDataGridCell cell, int index) {
			if (cells == null) {
				cells = new ArrayList();
			}
			if (cells.contains((Object) (cell))) {
				return false;
			}
			// The index is checked against the header count, not the cell count. This needs a grid
			// to be set.
			if (index < 0 || index >= grid.getHeaders().size()) {
				return false;
			}
			if (cell.getLine() != (Object) this && !cell.setLine((IDataGridLine) (this))) {
				return false;
			}
			// Gaps are filled with nulls. For example, 2 cells and index 4 give missing=3, so the
			// size becomes 5 before the set. getState then reports Invalid while those nulls
			// remain.
			if (index >= cells.size()) {
				for (var missing = index - cells.size() + 1; missing > 0; missing--) {
					cells.add(null);
				}
			}
			cells.set(index, (Object) (cell));
			return true;
		}
		
		public virtual bool swapCells(int index1, int index2) {
			if (cells == null) {
				return false;
			}
			if (index1 < 0 || index2 < 0) {
				return false;
			}
			if (index1 >= cells.size() || index2 >= cells.size()) {
				return false;
			}
			var first = (IDataGridCell) (cells.get(index1));
			cells.set(index1, cells.get(index2));
			cells.set(index2, (Object) (first));
			return true;
		}
		
		// Existing cells are updated by position, and extra values append new cells. Cells beyond
		// the input length are kept unchanged. For example, 3 cells and 5 values update 3 cells,
		// append 2 and return true. The result is true if any cell reported a change or a cell was
		// appended.
		public virtual bool updateCells(string[] updatedCellInputValues) {
			if (cells == null) {
				cells = new ArrayList();
			}
			var changed = 0;
			if (updatedCellInputValues != null) {
				for (var i = 0; i < updatedCellInputValues.Length; i++) {
					var inputValue = updatedCellInputValues[i];
					if (i < cells.size()) {
						changed |= ((IDataGridCell) (cells.get(i))).updateDataCell(inputValue) ? 1 : 0;
					} else {
						cells.add((Object) (new DataGridCell((IDataGridLine) (this), inputValue)));
						changed = 1;
					}
				}
			}
			return changed != 0;
		}
		
		public virtual bool updateCells(List updatedCellInputValues) {
			if (cells == null) {
				cells = new ArrayList();
			}
			var changed = 0;
			if (updatedCellInputValues != null) {
				for (var i = 0; i < updatedCellInputValues.size(); i++) {
					var inputValue = (string) (updatedCellInputValues.get(i));
					if (i < cells.size()) {
						changed |= ((IDataGridCell) (cells.get(i))).updateDataCell(inputValue) ? 1 : 0;
					} else {
						cells.add((Object) (new DataGridCell((IDataGridLine) (this), inputValue)));
						changed = 1;
					}
				}
			}
			return changed != 0;
		}
		
		// Each cell's updateSiblings returns headers. Their indices are marked so that later cells
		// in the same group are skipped. Marks at or before the current index have no effect.
		public virtual void updateSiblingGroups() {
			if (cells != null && cells.size() > 0) {
				var array = new bool[cells.size()];
				for (var i = 0; i < cells.size(); i++) {
					if (!array[i]) {
						var dataGridCell = (IDataGridCell) (cells.get(i));
						var arrayList = dataGridCell.updateSiblings(false);
						if (arrayList != null) {
							for (Iterator enumerator = ((AbstractList) (arrayList)).iterator(); enumerator.hasNext(); ) {
								var dataGridHeader = (IDataGridHeader) (enumerator.next());
								if (dataGridHeader != null) {
									int headerIndex = dataGridHeader.getHeaderIndex();
									if (headerIndex >= 0 && headerIndex < array.Length) {
										array[headerIndex] = true;
									}
								}
							}
						}
					}
				}
			}
		}
		
		public virtual IDataGridLine.LineState getState() {
			return getState(false);
		}
		
		public virtual void invalidate() {
			if (cells != null) {
				for (Iterator enumerator = ((AbstractList) (cells)).iterator(); enumerator.hasNext(); ) {
					var dataGridCell = (IDataGridCell) (enumerator.next());
					if (dataGridCell != null) {
						dataGridCell.invalidate();
					}
				}
			}
		}
		
		public virtual bool hasMessages() {
			if (getMessages().size() > 0) {
				return true;
			}
			return false;
		}
		
		public virtual IRsAxisTuple getTuple() {
			return tuple;
		}
		
		// The tuple is replaced without any check, and the method always reports success.
		public virtual bool setTuple(IRsAxisTuple rowTuple) {
			tuple = rowTuple;
			return true;
		}
		
		// Each cell is cut or left-padded with spaces to exactly 20 characters and followed by
		// "|". For example, "abc" becomes "abc" plus 17 spaces and "|". A null cell prints 20
		// spaces.
		public override string ToString() {
			var result = "";
			if (cells != null) {
				for (Iterator enumerator = ((AbstractList) (cells)).iterator(); enumerator.hasNext(); ) {
					var dataGridCell = (IDataGridCell) (enumerator.next());
					if (dataGridCell != null) {
						var cellText = dataGridCell.ToString();
						if (String.instancehelper_length(cellText) > 20) {
							cellText = String.instancehelper_substring(cellText, 0, 20);
						} else if (String.instancehelper_length(cellText) < 20) {
							cellText = String.format("%-20.20s", new object[] {
								cellText
							});
						}
						cellText = $"{cellText}|";
						result = $"{result}{cellText}";
					} else {
						result = result + String.format("%-20.20s", new object[] {
							""
						}) + "|";
					}
				}
			}
			return result;
		}
	}
}

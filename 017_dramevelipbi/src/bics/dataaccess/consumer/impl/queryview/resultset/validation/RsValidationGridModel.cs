/*
 * Presents a query view's result set as a two-dimensional grid of header captions, axis members
 * and data cells, addressed by column index first and row index second. setup stores the result
 * set and the scaling choice. The first call to any accessor runs initialize, which builds the
 * axis objects for each axis and derives the grid size from them plus the result set's tuple and
 * data-entry counts. getValueAt maps a grid position to a caption, an axis member or a data cell,
 * and getStringAt and isCellEditable build on it. setup must run before any accessor, because
 * initialize reads the stored query view.
 */
using System;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.validation {
	/// <summary>
	/// Column-axis objects become header rows above the data, and rows-axis objects become header
	/// columns to its left, so the two header blocks meet in a top-left corner block.
	/// </summary>
	[IKVM.Attributes.ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation.IRsValidationGridModel"})]
	public class RsValidationGridModel : java.lang.Object, IRsValidationGridModel {
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet m_resultSet;
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView m_queryView;
		private bool m_addScalingFactors;
		private bool m_initialized;
		// One entry per header row; its length is stored in m_extraRows.
		private AxisObject[] m_columnsObjects;
		private int m_extraRows;
		// One entry per header column; its length is stored in m_extraColumns.
		private AxisObject[] m_rowsObjects;
		private int m_extraColumns;
		// Total grid width including header columns, or 1 when no data is available.
		private int m_columnsCount;
		private int m_rowsCount;
		// Builds the header objects for one axis, with the scaling-factor object first when
		// scaling is enabled.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 111, 127, 14, 107, 184, 207, 168, 107, 205, 140, 101, 140, 140, 123, 178, 101, 110, 114, 237, 61, 233, 72, 104, 47, 235, 69, 141, 101, 110, 141, 104, 48, 235, 60, 233, 40, 235, 99, 136, 104, 137, 104, 50, 204, 163 })]
		private AxisObject[] initializeAxisObjects(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis axis) {
			// A lone structure that is the axis's only characteristic, with nothing drilled on the
			// other axis, gets a single axis object (two with scaling) instead of one per
			// presentation.
			if (axis.countStructures() == axis.countCharacteristics() && axis.countStructures() == 1 && axis.getOtherDrillAxis().countCharacteristics() == 0) {
				if (m_addScalingFactors) {
					return new AxisObject[]{new AxisObject(true), new AxisObject()};
				}
				return new AxisObject[]{new AxisObject()};
			}
			 java.util.ArrayList axisObjects = new java.util.ArrayList(20);
			if (m_addScalingFactors) {
				axisObjects.@add((object)new AxisObject(true));
			}
			 // Each characteristic gets one object per presentation index, followed by one per
			 // presentation of each of its result-set attributes.
			 java.util.Iterator characteristics = ((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)axis.getCharacteristics()).unmodifiableIterator();
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic;
			int presentationCount;
			 java.util.Iterator iterator;
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNodeType nodeType;
			int index;
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute attribute;
			int attributeIndex;
			while (characteristics.hasNext()) {
				characteristic = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)(object)characteristics.next();
				presentationCount = ((java.util.List)characteristic.getResultSetPresentations()).size();
				// With an active hierarchy, the count widens to the largest node-type presentation
				// count. For example, 2 characteristic presentations and a node type with 3 give 3
				// objects, indices 0 to 2.
				if (characteristic.isHierarchyAssigned() && characteristic.getHierarchy().isActive()) {
					iterator = characteristic.getHierarchy().getNodeTypesExt().unmodifiableIterator();
					while (iterator.hasNext()) {
						nodeType = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNodeType)(object)iterator.next();
						if (((java.util.List)nodeType.getResultSetPresentations()).size() > presentationCount) {
							presentationCount = ((java.util.List)nodeType.getResultSetPresentations()).size();
						}
					}
				}
				index = 0;
				for (; index < presentationCount; index++) {
					axisObjects.@add((object)new AxisObject((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject)characteristic, index));
				}
				iterator = ((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)characteristic.getResultSetAttributes()).unmodifiableIterator();
				while (iterator.hasNext()) {
					attribute = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute)(object)iterator.next();
					presentationCount = ((java.util.List)attribute.getResultSetPresentations()).size();
					for (attributeIndex = 0; attributeIndex < presentationCount; attributeIndex++) {
						axisObjects.@add((object)new AxisObject((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject)attribute, attributeIndex));
					}
				}
			}
			// An empty list yields an empty array, so that axis adds no header rows or columns.
			int count = axisObjects.size();
			if (count > 0) {
				 AxisObject[] result = new AxisObject[count];
				index = 0;
				for (; index < count; index++) {
					result[index] = (AxisObject)(object)axisObjects.@get(index);
				}
				return result;
			}
			return new AxisObject[0];
		}
		// True when the state has data, or when it is NO_DATA_AVAILABLE but at least one axis
		// exists and allows data entry, so an empty input-ready grid can still be shown. A null
		// result set gives false.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 31, 102, 162, 112, 162, 144, 103, 103, 191, 17 })]
		private bool dataAvailable(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet resultSet) {
			if (resultSet == null) {
				return false;
			}
			if (resultSet.getState().hasData()) {
				return true;
			}
			if ((object)resultSet.getState() == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.NO_DATA_AVAILABLE) {
				 dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis rowsAxis = resultSet.getRowsAxis();
				 dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis columnsAxis = resultSet.getColumnsAxis();
				if (rowsAxis == null || !resultSet.getRowsAxis().isDataEntryEnabled()) {
					if (columnsAxis == null || !resultSet.getColumnsAxis().isDataEntryEnabled()) {
						return false;
					}
				}
				return true;
			}
			return false;
		}
		// Runs only once. It replaces the result set from setup with the query view's current one,
		// then computes the header blocks and counts. Nothing in this class resets m_initialized.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 54, 107, 193, 177, 119, 109, 119, 109, 167, 113, 103, 101, 145, 118, 162, 117, 179, 206, 113, 103, 101, 145, 118, 162, 117, 179, 142 })]
		private void initialize() {
			if (m_initialized) {
				return;
			}
			m_resultSet = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsResultSetManagerSimple)m_queryView).getResultSet();
			m_columnsObjects = initializeAxisObjects(m_queryView.getColumnsAxis());
			m_extraRows = m_columnsObjects.Length;
			m_rowsObjects = initializeAxisObjects(m_queryView.getRowsAxis());
			m_extraColumns = m_rowsObjects.Length;
			m_initialized = true;
			int count;
			// Without data the grid is one cell wide and high, and getValueAt returns the state
			// text for it.
			if (!dataAvailable(m_resultSet)) {
				m_columnsCount = 1;
			} else {
				count = m_resultSet.getColumnsAxis().size();
				// An empty axis that still has data cells counts as one position. For example, 4
				// tuples, 2 data-entry tuples and 3 header columns give a width of 4 + 2 + 3 = 9.
				if (count == 0 && m_resultSet.containsDataCells()) {
					count = 1;
				}
				if (m_resultSet.getColumnsAxis().isDataEntryEnabled()) {
					count += m_resultSet.getColumnsAxis().getDataEntryTuplesCount();
				}
				m_columnsCount = count + m_extraColumns;
			}
			if (!dataAvailable(m_resultSet)) {
				m_rowsCount = 1;
			} else {
				count = m_resultSet.getRowsAxis().size();
				if (count == 0 && m_resultSet.containsDataCells()) {
					count = 1;
				}
				if (m_resultSet.getRowsAxis().isDataEntryEnabled()) {
					count += m_resultSet.getRowsAxis().getDataEntryTuplesCount();
				}
				m_rowsCount = count + m_extraRows;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(305)]
		public virtual object getValueAt(int columnIndex, int rowIndex) {
			return getValueAt(columnIndex, rowIndex, false);
		}
		// Tests the corner block first, then the header rows, then the header columns; any
		// remaining position is a data cell.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 204, 134, 107, 166, 113, 211, 152, 124, 184, 110, 177, 110, 177, 98, 140, 108, 130, 107, 167, 149, 247, 69, 110, 113, 101, 175, 119, 140, 108, 130, 107, 167, 149, 247, 70, 110, 107, 104, 101, 105, 168, 183, 106, 137, 109, 130, 108, 168, 109, 131, 108, 201, 112, 214, 99, 135, 127, 0, 116, 123, 180, 99, 133, 127, 0, 116, 123, 179 })]
		public virtual object getValueAt(int columnIndex, int rowIndex, bool recycleObjects) {
			initialize();
			if (m_resultSet == null) {
				return "No query view assigned";
			}
			if (!dataAvailable(m_resultSet)) {
				return ((dramevel.ip.bi.@base.constants.Constant)m_resultSet.getState()).ToString();
			}
			// Only the last header row and last header column carry captions. The rows-axis object
			// is chosen by column and the columns-axis object by row, because each axis's objects
			// lie across the other direction. All other corner cells are null.
			if (rowIndex < m_extraRows && columnIndex < m_extraColumns) {
				if (rowIndex == m_extraRows - 1 && columnIndex == m_extraColumns - 1) {
					return new Caption(m_rowsObjects[columnIndex], m_columnsObjects[rowIndex]);
				}
				if (rowIndex == m_extraRows - 1) {
					return new Caption(m_rowsObjects[columnIndex], null);
				}
				if (columnIndex == m_extraColumns - 1) {
					return new Caption(null, m_columnsObjects[rowIndex]);
				}
				return null;
			}
			 dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis axis;
			int entryCount;
			 dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple tuple;
			if (rowIndex < m_extraRows) {
				axis = m_resultSet.getColumnsAxis();
				entryCount = 0;
				if (axis.isDataEntryEnabled()) {
					entryCount = axis.getDataEntryTuplesCount();
				}
				// Data-entry tuples come before regular tuples. With 3 header columns, 2 entry
				// tuples and 5 tuples, column 4 maps to entry tuple 1, column 7 to tuple 2, and
				// column 10 (position 7) is past the end and gives a member with a null tuple.
				// That case occurs when an empty axis was counted as one position.
				if (axis.size() + entryCount <= columnIndex - m_extraColumns) {
					return new AxisObjectMember(m_resultSet, m_columnsObjects[rowIndex], null);
				}
				if (columnIndex - m_extraColumns >= entryCount) {
					tuple = axis.getTuple(columnIndex - m_extraColumns - entryCount);
				} else {
					tuple = axis.getDataEntryTuple(columnIndex - m_extraColumns);
				}
				return new AxisObjectMember(m_resultSet, m_columnsObjects[rowIndex], tuple);
			}
			int tupleIndex;
			if (columnIndex < m_extraColumns) {
				axis = m_resultSet.getRowsAxis();
				entryCount = 0;
				if (axis.isDataEntryEnabled()) {
					entryCount = axis.getDataEntryTuplesCount();
				}
				// Same mapping as for header rows, applied down the rows axis.
				if (axis.size() + entryCount <= rowIndex - m_extraRows) {
					return new AxisObjectMember(m_resultSet, m_rowsObjects[columnIndex], null);
				}
				if (rowIndex - m_extraRows >= entryCount) {
					tupleIndex = rowIndex - m_extraRows - entryCount;
					tuple = axis.getTuple(tupleIndex);
				} else {
					tupleIndex = rowIndex - m_extraRows;
					tuple = axis.getDataEntryTuple(tupleIndex);
				}
				return new AxisObjectMember(m_resultSet, m_rowsObjects[columnIndex], tuple);
			}
			 int dataColumn = columnIndex - m_extraColumns;
			int dataRow = rowIndex - m_extraRows;
			axis = m_resultSet.getRowsAxis();
			int rowEntryCount = 0;
			if (axis.isDataEntryEnabled()) {
				rowEntryCount = axis.getDataEntryTuplesCount();
			}
			axis = m_resultSet.getColumnsAxis();
			int columnEntryCount = 0;
			if (axis.isDataEntryEnabled()) {
				columnEntryCount = axis.getDataEntryTuplesCount();
			}
			// Past both data-entry blocks, the cell is addressed by plain tuple indices with the
			// entry counts removed.
			if (dataColumn >= columnEntryCount && dataRow >= rowEntryCount) {
				return m_resultSet.getDataCell(dataColumn - columnEntryCount, dataRow - rowEntryCount);
			}
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple columnTuple = null;
			 int dataIndex = dataColumn - columnEntryCount;
			// Inside a data-entry block, a regular tuple is used when the offset index is in
			// range. Otherwise the data-entry tuple is used, but only if the query view axis has
			// characteristics; failing that the tuple stays null.
			if (dataIndex >= 0 && dataIndex < m_resultSet.getColumnsAxis().size()) {
				columnTuple = m_resultSet.getColumnsAxis().getTuple(dataIndex);
			} else if (m_queryView.getColumnsAxis().countCharacteristics() > 0) {
				columnTuple = m_resultSet.getColumnsAxis().getDataEntryTuple(dataColumn);
			}
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple rowTuple = null;
			dataIndex = dataRow - rowEntryCount;
			if (dataIndex >= 0 && dataIndex < m_resultSet.getRowsAxis().size()) {
				rowTuple = m_resultSet.getRowsAxis().getTuple(dataIndex);
			} else if (m_queryView.getRowsAxis().countCharacteristics() > 0) {
				rowTuple = m_resultSet.getRowsAxis().getDataEntryTuple(dataRow);
			}
			return m_resultSet.getDataCell(columnTuple, rowTuple);
		}
		// Returns a clone, so callers don't receive the internal array that getValueAt indexes
		// into.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 142, 102 })]
		public virtual AxisObject[] getRowsAxisObjects() {
			initialize();
			return (AxisObject[])(object)java.lang.Object.instancehelper_clone((object)m_rowsObjects);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 152, 102 })]
		public virtual AxisObject[] getColumnsAxisObjects() {
			initialize();
			return (AxisObject[])(object)java.lang.Object.instancehelper_clone((object)m_columnsObjects);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 3, 102 })]
		public RsValidationGridModel() {
		}
		// The scaling flag changes only when the result set has data-cell details; otherwise it
		// keeps its current value. Because initialize builds the axis objects once, this must be
		// called before the first accessor for the flag to take effect.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 127, 163, 103, 145, 112, 135 })]
		public virtual void setup(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet resultSet, bool addScalingFactors) {
			 int scaling = addScalingFactors ? 1 : 0;
			m_resultSet = resultSet;
			m_queryView = m_resultSet.getQueryView();
			if (m_resultSet.getDataCellDetails() != null) {
				m_addScalingFactors = scaling != 0;
			}
		}
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet getResultSet() {
			return m_resultSet;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 122, 102 })]
		public virtual int getColumnCount() {
			initialize();
			return m_columnsCount;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 132, 102 })]
		public virtual int getRowCount() {
			initialize();
			return m_rowsCount;
		}
		// A cell is editable only if its value accepts input and supports string input. Without
		// data, every cell is read-only.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 164, 134, 107, 162, 113, 162, 137, 107, 174 })]
		public virtual bool isCellEditable(int columnIndex, int rowIndex) {
			initialize();
			if (m_resultSet == null) {
				return false;
			}
			if (!dataAvailable(m_resultSet)) {
				return false;
			}
			 object value = getValueAt(columnIndex, rowIndex);
			return value is dramevel.ip.bi.@base.application.@base.IInputEnabled && ((dramevel.ip.bi.@base.application.@base.IInputEnabled)value).supportsStringInput();
		}
		// Returns an empty string for null values such as blank corner cells. A data cell shows
		// its formatted value, then " (level)" when its highest alert level is set and not NORMAL,
		// and is prefixed with "L:" when it has a list-calculation value, e.g. "L:12.5 (level)".
		// Any other value uses its own ToString.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 161, 79, 137, 102, 198, 107, 103, 103, 135, 113, 191, 17, 107, 182, 162 })]
		public virtual string getStringAt(int columnIndex, int rowIndex) {
			object value = getValueAt(columnIndex, rowIndex);
			if (value == null) {
				return "";
			}
			if (value is dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell) {
				 dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell dataCell = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell)value;
				 string cellText = dataCell.getFormattedValue();
				 dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel alertLevel = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext)dataCell).getMaxAlertLevel();
				if ((object)alertLevel != null && (object)alertLevel != (object)dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel.NORMAL) {
					cellText = new java.lang.StringBuilder(java.lang.String.valueOf((object)cellText)).append(" (").append(alertLevel.ToString()).append(")").ToString();
				}
				if (dataCell.hasListCalculationValue()) {
					cellText = new java.lang.StringBuilder("L:").append(cellText).ToString();
				}
				return cellText;
			}
			return ((java.lang.Object)value).ToString();
		}
		// Interface views of the public accessors, returning the same cloned arrays typed as the
		// interface's element type.
		[HideFromJava]
		IRsValidationAxisObject[] IRsValidationGridModel.getRowsAxisObjects() {
			return getRowsAxisObjects();
		}
		[HideFromJava]
		IRsValidationAxisObject[] IRsValidationGridModel.getColumnsAxisObjects() {
			return getColumnsAxisObjects();
		}
	}
}

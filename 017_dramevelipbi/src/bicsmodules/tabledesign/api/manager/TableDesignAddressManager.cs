/*
 * Turns grid coordinates and query members of a table design into semantic addresses (points,
 * lines, tuple combinations and data cells), and reads cell values back out. All of this goes
 * through the one TableDesignManager given to the constructor. Grid coordinates are resolved
 * through the manager's engine matrix. Query members are split into natural members and virtual
 * members that carry an add-line operation, and the two groups feed the Td address constructors.
 * Value reading decides whether a point is in the member area, the data cell area or neither, then
 * prefers a modified formula, then modified text, then presentation or result set data. Each
 * explicit interface member at the end forwards to the public overload of the same name.
 */
using System;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bicsmodules.tabledesign.api.address;
using dramevel.ip.bi.bicsmodules.tabledesign.api.address.cell;
using dramevel.ip.bi.bicsmodules.tabledesign.api.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.name;
using dramevel.ip.bi.bicsmodules.tabledesign.api.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.api.resultset;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.header;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.range;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.@base;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.@base.application.display.matrix;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager
{
	public partial class TableDesignAddressManager : java.lang.Object, ITableDesignAddressManagerInternal, ITableDesignAddressManager, IMxGridDimension
	{
		/// <summary>
		/// Row and column counts are read from the engine matrix on every call; nothing is cached,
		/// so they follow the current layout.
		/// </summary>
		public virtual int getRowCount()
		{
			return getEngine().getMatrix().getRowCount();
		}

		public virtual int getColumnCount()
		{
			return getEngine().getMatrix().getColumnCount();
		}

		/// <summary>
		/// Scaling factor for a point whose row line and column line are both tuple lines and
		/// exactly one of them is virtual. A virtual row with a real column reads the result set
		/// tuple stored as the custom object of column X. A real row with a virtual column maps Y
		/// to a result set row tuple and reads its data cell details. Any other combination, a
		/// missing line, a missing tuple or missing details gives 0.
		/// </summary>
		public virtual int getScalingFactor(TdPoint point)
		{
			int scalingFactor = 0;
			TableDesignSemanticLineModifiable line = getTableDesignManager().getAddressManager().getLine(TdAxis.ROWS, point.getY());
			TableDesignSemanticLineModifiable line2 = getTableDesignManager().getAddressManager().getLine(TdAxis.COLUMNS, point.getX());
			// getLine returns null for line numbers outside the matrix, so points beyond the grid
			// fall through to 0 here.
			if (line != null && line2 != null && line.getLineAddressType().getAddressType().Equals(TdAddressType.TUPLE) && line2.getLineAddressType().getAddressType().Equals(TdAddressType.TUPLE))
			{
				// Only the mixed cases are handled; when both lines are virtual, or both are real,
				// scalingFactor stays 0.
				if (line.isVirtual() && !line2.isVirtual())
				{
					// The column's custom object is expected to be the result set tuple of that
					// column; an empty slot returns 0.
					IRsAxisTuple rsAxisTuple = (IRsAxisTuple)getTableDesignManager().getMatrix().getColumn(point.getX()).getCustomObject();
					if (rsAxisTuple == null)
					{
						return 0;
					}
					scalingFactor = rsAxisTuple.getDataCellDetails().getUniformScalingFactor();
				}
				else if (!line.isVirtual() && line2.isVirtual())
				{
					// Grid row Y is not used as a result set index directly: the result set view
					// first converts it to the row tuple index.
					IRsAxisTuple tuple = getTableDesignManager().getQueryView().getResultSet().getRowsAxis().getTuple(getTableDesignManager().getEngine().getResultSetView().toTdRsTupleIndex(TdAxis.ROWS, point.getY()));
					if (tuple == null)
					{
						return 0;
					}
					IRsAxisTupleDataCellDetails dataCellDetails = tuple.getDataCellDetails();
					bool flag3 = dataCellDetails != null;
					if (flag3)
					{
						scalingFactor = dataCellDetails.getUniformScalingFactor();
					}
				}
			}
			return scalingFactor;
		}

		/// <summary>
		/// Linear scan over the manager's operations that compares the string form of each
		/// operation id with id. The first match is returned; null means no operation has that id.
		/// </summary>
		private TableDesignOperation getOperationById(string id)
		{
			TdNamedOperationCollection operations = this.tableDesignManager.getOperations();
			Iterator iterator = operations.iterator();
			while (iterator.hasNext())
			{
				TableDesignOperation tableDesignOperation = (TableDesignOperation)iterator.next();
				if (tableDesignOperation.getOperation().getId().ToString().Equals(id))
				{
					return tableDesignOperation;
				}
			}
			return null;
		}

		/// <summary>
		/// Builds a header line on the axis and wraps its add-line operation, which is always
		/// placed AFTER. The obsolete overload that takes a position calls this one, so its
		/// position is ignored.
		/// </summary>
		public virtual ITableDesignOperationAddLineTuple addHeaderLine(TdAxis axis)
		{
			return new TableDesignOperationAddLineTuple((ITdVirtualTupleElement)new TdHeaderLine(axis).createAddLineOperation(TdPosition.AFTER), this.tableDesignManager);
		}

		protected internal virtual TdMxGridMatrixEngine getEngine()
		{
			return this.tableDesignManager.getEngine();
		}

		/// <summary>
		/// Here x and y are relative to the given matrix. The matrix information maps them to
		/// internal coordinates before the point is built, unlike the overloads without a matrix,
		/// which use x and y as they are.
		/// </summary>
		public virtual ITableDesignSemanticPointModifiable getPoint(int x, int y, IMxGridMatrix matrix, bool withPresentation)
		{
			TdPoint pointInternal = this.tableDesignManager.getMatrixInformation().getPointInternal(matrix, x, y);
			x = pointInternal.getX();
			y = pointInternal.getY();
			return TableDesignSemanticPointModifiable.getInstance(this.tableDesignManager, x, y, false, withPresentation);
		}

		public virtual TableDesignSemanticPointModifiable getPoint(int x, int y, bool withPresentation)
		{
			int addPresentationToTextProps = withPresentation ? 1 : 0;
			return TableDesignSemanticPointModifiable.getInstance(this.tableDesignManager, x, y, false, addPresentationToTextProps != 0);
		}

		/// <summary>
		/// Splits the members into virtual ones, whose add-line operations are collected, and
		/// natural ones, which become natural tuple elements. It then builds a SINGLE or EXPANDING
		/// data cell from both lists. For example, members [A, V1, B] with V1 virtual give natural
		/// elements [A, B] and one virtual element taken from V1's operation.
		/// </summary>
		private TableDesignSemanticDataCell createDataCell(TableDesignSemanticDataCellType type, List characteristicMembers)
		{
			if (characteristicMembers == null)
			{
				throw new NullPointerException();
			}
			ArrayList arrayList = new ArrayList();
			ArrayList arrayList2 = new ArrayList();
			Iterator iterator = characteristicMembers.iterator();
			while (iterator.hasNext())
			{
				IQvCharacteristicMember iqvCharacteristicMember = (IQvCharacteristicMember)iterator.next();
				if (iqvCharacteristicMember is ITableDesignQvCharacteristicMemberVirtual)
				{
					arrayList.add((ITableDesignQvCharacteristicMemberVirtual)iqvCharacteristicMember);
					arrayList2.add(((ITableDesignQvCharacteristicMemberVirtual)iqvCharacteristicMember).getOperation());
				}
			}
			// removeAll runs on the caller's list itself, so afterwards it holds only natural
			// members. Callers of getDataCell(type, list) therefore see their list changed; the
			// other overloads pass lists they built themselves.
			characteristicMembers.removeAll(arrayList);
			// Operations are not deduplicated here: three virtual members count as three
			// operations and throw, even if they share one operation.
			if (arrayList2.size() > 2)
			{
				throw new IllegalArgumentException("AddLineOperations cannot have more than two operations");
			}
			ArrayList arrayList3 = new ArrayList();
			Iterator iterator2 = arrayList2.iterator();
			while (iterator2.hasNext())
			{
				ITableDesignOperationAddLine value = (ITableDesignOperationAddLine)iterator2.next();
				ITdOperationAddLine tdOperationAddLine = (ITdOperationAddLine)((TableDesignOperationAddLine)value).getOperation();
				// An add-line operation that is not a virtual tuple element cannot address a data
				// cell, so the whole call fails rather than skipping that operation.
				if (tdOperationAddLine is ITdVirtualTupleElement)
				{
					arrayList3.add((ITdVirtualTupleElement)tdOperationAddLine);
				}
				else
				{
					throw new IllegalArgumentException("The new line operation in the arguments list contains a line after a characteristic. This is an invalid source for data cell addressing.");
				}
			}
			ArrayList arrayList4 = new ArrayList();
			Iterator iterator3 = characteristicMembers.iterator();
			while (iterator3.hasNext())
			{
				IQvCharacteristicMember characteristicMember = (IQvCharacteristicMember)iterator3.next();
				arrayList4.add(AbstractTdTupleElementNatural.getInstance(characteristicMember));
			}
			// Any type other than SINGLE or EXPANDING reaches the exception at the end.
			if (type.Equals(TableDesignSemanticDataCellType.SINGLE))
			{
				TableDesignManager tableDesignManager = this.tableDesignManager;
				TdDataCellSingle.egl();
				return new TableDesignSemanticDataCell(tableDesignManager, new TdDataCellSingle(arrayList4, arrayList3));
			}
			if (type.Equals(TableDesignSemanticDataCellType.EXPANDING))
			{
				TableDesignManager tableDesignManager2 = this.tableDesignManager;
				TdDataCellExpanding.gxx();
				return new TableDesignSemanticDataCell(tableDesignManager2, new TdDataCellExpanding(arrayList4, arrayList3));
			}
			throw new IllegalArgumentException("Unkown Data Cell Type");
		}

		/// <summary>
		/// A virtual member already holds its semantic point. A natural member gets a new point
		/// built from the manager and the member. Null throws before any lookup.
		/// </summary>
		public virtual TableDesignSemanticPoint getPoint(IQvCharacteristicMember characteristicMember)
		{
			if (characteristicMember == null)
			{
				throw new NullPointerException();
			}
			TableDesignSemanticPoint result;
			if (characteristicMember is ITableDesignQvCharacteristicMemberVirtual)
			{
				result = ((TableDesignQvCharacteristicMemberVirtual)characteristicMember).getSemanticPoint();
			}
			else
			{
				result = TableDesignSemanticPoint.getInstance(this.tableDesignManager, characteristicMember);
			}
			return result;
		}

		public virtual TableDesignSemanticPointModifiable getPoint(int x, int y)
		{
			return this.getPoint(x, y, false);
		}

		/// <summary>
		/// A single member is treated as a plain line: tupleType is ignored and the member's
		/// primary line is returned. Two or more members go to createTupleCombinationInternal. A
		/// null collection throws NullPointerException and an empty one throws
		/// IllegalArgumentException.
		/// </summary>
		public virtual TableDesignSemanticLine createTupleCombination(TableDesignSemanticTupleType tupleType, Collection characteristicMembers)
		{
			if (characteristicMembers == null)
			{
				throw new NullPointerException();
			}
			if (characteristicMembers.size() == 0)
			{
				throw new IllegalArgumentException("List of characteristic members cannot be empty");
			}
			TableDesignSemanticLine result;
			if (characteristicMembers.size() == 1)
			{
				result = this.getLine((IQvCharacteristicMember)characteristicMembers.iterator().next());
			}
			else
			{
				result = this.createTupleCombinationInternal(tupleType, characteristicMembers);
			}
			return result;
		}

		/// <summary>
		/// The line of a member is the primary line of its semantic point, so a virtual member
		/// resolves through its stored point.
		/// </summary>
		public virtual TableDesignSemanticLine getLine(IQvCharacteristicMember member)
		{
			if (member == null)
			{
				throw new NullPointerException();
			}
			return this.getPoint(member).getPrimaryLine();
		}

		/// <summary>
		/// Copies the input first, so unlike createDataCell the caller's collection is left
		/// unchanged. Natural members become natural tuple elements in input order. Virtual members
		/// are reduced to their distinct operations, and more than one distinct operation throws.
		/// </summary>
		public virtual TableDesignSemanticLine createTupleCombinationInternal(TableDesignSemanticTupleType tupleType, Collection characteristicMembersInput)
		{
			ArrayList arrayList = new ArrayList(characteristicMembersInput);
			ArrayList arrayList2 = new ArrayList();
			// A HashSet is used, so several virtual members with the same operation collapse to
			// one entry. For example, [A, V, B, V2] where V and V2 share an operation gives
			// natural [A, B] and one virtual element.
			HashSet hashSet = new HashSet();
			Iterator iterator = arrayList.iterator();
			while (iterator.hasNext())
			{
				IQvCharacteristicMember iqvCharacteristicMember = (IQvCharacteristicMember)iterator.next();
				if (iqvCharacteristicMember is ITableDesignQvCharacteristicMemberVirtual)
				{
					arrayList2.add((ITableDesignQvCharacteristicMemberVirtual)iqvCharacteristicMember);
					hashSet.add(((ITableDesignQvCharacteristicMemberVirtual)iqvCharacteristicMember).getOperation());
				}
			}
			arrayList.removeAll(arrayList2);
			if (hashSet.size() > 1)
			{
				throw new IllegalArgumentException("AddLineOperations cannot have more than two operations");
			}
			ArrayList arrayList3 = new ArrayList();
			Iterator iterator2 = hashSet.iterator();
			while (iterator2.hasNext())
			{
				ITableDesignOperationAddLine value = (ITableDesignOperationAddLine)iterator2.next();
				ITdOperationAddLine iTdOperationAddLine = (ITdOperationAddLine)((TableDesignOperationAddLine)value).getOperation();
				arrayList3.add((ITdVirtualTupleElement)iTdOperationAddLine);
			}
			ArrayList arrayList4 = new ArrayList();
			Iterator iterator3 = arrayList.iterator();
			while (iterator3.hasNext())
			{
				IQvCharacteristicMember characteristicMember = (IQvCharacteristicMember)iterator3.next();
				arrayList4.add(AbstractTdTupleElementNatural.getInstance(characteristicMember));
			}
			// The natural consecutive type uses only the natural elements. The other three types
			// also take the first virtual element, or none when all members are natural.
			TableDesignSemanticLine result;
			if (tupleType.Equals(TableDesignSemanticTupleType.TUPLE_COMBINATION_EXACT))
			{
				TdTupleLine value2 = new TdTupleLine(arrayList4, arrayList3.isEmpty() ? null : (ITdVirtualTupleElement)arrayList3.get(0));
				result = new TableDesignSemanticLine(this.tableDesignManager, value2);
			}
			else
			{
				if (tupleType.Equals(TableDesignSemanticTupleType.TUPLE_COMBINATION_CONSECUTIVE))
				{
					TdTupleCombinationConsecutive value3 = new TdTupleCombinationConsecutive(arrayList4, arrayList3.isEmpty() ? null : (ITdVirtualTupleElement)arrayList3.get(0));
					result = new TableDesignSemanticLine(this.tableDesignManager, value3);
				}
				else
				{
					if (tupleType.Equals(TableDesignSemanticTupleType.TUPLE_COMBINATION_NATURAL_CONSECUTIVE))
					{
						TdTupleCombinationConsecutiveNatural value4 = new TdTupleCombinationConsecutiveNatural(arrayList4);
						result = new TableDesignSemanticLine(this.tableDesignManager, value4);
					}
					else
					{
						if (tupleType.Equals(TableDesignSemanticTupleType.TUPLE_COMBINATION))
						{
							TdTupleCombination value5 = new TdTupleCombination(arrayList4, arrayList3.isEmpty() ? null : (ITdVirtualTupleElement)arrayList3.get(0));
							result = new TableDesignSemanticLine(this.tableDesignManager, value5);
						}
						else
						{
							throw new IllegalArgumentException("Unkown Tuple Type");
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Uses the matrix's fixed row and column counts to decide where the point lies. The member
		/// area gives the member text, the data cell area gives the cell value, and any other point
		/// gives null. useDisplayedValue only matters for data cells.
		/// </summary>
		public virtual string getValue(TdPoint point, bool useDisplayedValue)
		{
			int getValueAsDisplayedValue = useDisplayedValue ? 1 : 0;
			string result;
			if (TdMatrixArea.isMemberArea(this.getFixedRowsCount(), this.getFixedColumnsCount(), point))
			{
				result = this.getMemberValue(point);
			}
			else
			{
				if (TdMatrixArea.isDataCell(this.getFixedRowsCount(), this.getFixedColumnsCount(), point))
				{
					result = this.getDataCellValue(point, getValueAsDisplayedValue != 0);
				}
				else
				{
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// The fixed row and column counts are the bounds TdMatrixArea uses to tell the member area
		/// from data cells.
		/// </summary>
		public virtual int getFixedRowsCount()
		{
			return this.getEngine().getMatrix().getFixedRowsCount();
		}

		public virtual int getFixedColumnsCount()
		{
			return this.getEngine().getMatrix().getFixedColumnsCount();
		}

		/// <summary>
		/// Resolves the point with presentation and returns, in order of preference: the formula
		/// result if the formula was modified, the text if the text was modified, or else the
		/// member's value in the presentation found in the point's context. Points outside the
		/// member area throw IllegalArgumentException.
		/// </summary>
		public virtual string getMemberValue(TdPoint point)
		{
			if (!TdMatrixArea.isMemberArea(this.getFixedRowsCount(), this.getFixedColumnsCount(), point))
			{
				throw new IllegalArgumentException("Cannot get the member value of a point that is not in the member area");
			}
			TableDesignSemanticPointModifiable point2 = this.getTableDesignManager().getAddressManager().getPoint(point.getX(), point.getY(), true);
			// Formula is checked before text, so a point where both were modified shows the
			// formula result.
			bool modified = point2.getFormulaProperties().isModified();
			string result;
			if (modified)
			{
				result = point2.getFormulaProperties().getValue().getResultAsString();
			}
			else
			{
				bool modified2 = point2.getTextProperties().isModified();
				if (modified2)
				{
					result = (string)point2.getTextProperties().getValue();
				}
				else
				{
					ITableDesignContextPoint context = (ITableDesignContextPoint)point2.getContext();
					ITableDesignContextElement tableDesignContextElement = null;
					IQvCharacteristicMember qvCharacteristicMember = null;
					// Walks the context elements until the first presentation element. A
					// characteristic member seen before it is kept, and the last one seen wins; a
					// member that appears only after the presentation element is never read.
					Iterator iterator = context.getContextElements().iterator();
					while (iterator.hasNext())
					{
						ITableDesignContextElement tableDesignContextElement2 = (ITableDesignContextElement)iterator.next();
						TdContextType contextType = tableDesignContextElement2.getContextType();
						if (contextType.Equals(TdContextType.CHARACTERISTIC_PRESENTATION) || contextType.Equals(TdContextType.ATTRIBUTE_PRESENTATION))
						{
							tableDesignContextElement = tableDesignContextElement2;
							break;
						}
						if (contextType.Equals(TdContextType.CHARACTERISTIC_MEMBER))
						{
							qvCharacteristicMember = tableDesignContextElement2.getCharacteristicMember();
						}
					}
					// If either a member or a presentation element is missing, the value is the
					// empty string.
					if (qvCharacteristicMember != null && tableDesignContextElement != null)
					{
						TdContextType contextType2 = tableDesignContextElement.getContextType();
						Presentation presentation = tableDesignContextElement.getPresentation();
						if (contextType2.Equals(TdContextType.CHARACTERISTIC_PRESENTATION))
						{
							return ((IInfoObjectMember)qvCharacteristicMember).getValue(presentation);
						}
						if (contextType2.Equals(TdContextType.ATTRIBUTE_PRESENTATION))
						{
							// For an attribute presentation, the attribute member of the
							// characteristic member is read, not the member itself.
							return ((IInfoObjectMember)qvCharacteristicMember.getAttributeMember(tableDesignContextElement.getAttribute())).getValue(presentation);
						}
					}
					result = string.Empty;
				}
			}
			return result;
		}

		/// <summary>
		/// The point is resolved with presentation. Virtual points take their value from their
		/// formula properties; all other points are read from the result set cell at the same grid
		/// position.
		/// </summary>
		public virtual string getDataCellValue(TdPoint point, bool useDisplayedValue)
		{
			int getValueAsDisplayedValue = useDisplayedValue ? 1 : 0;
			TableDesignSemanticPointModifiable point2 = this.getTableDesignManager().getAddressManager().getPoint(point.getX(), point.getY(), true);
			string result;
			if (point2.isVirtual())
			{
				result = this.getDataCellValueForVirtualTdPoint(point2, getValueAsDisplayedValue != 0);
			}
			else
			{
				result = this.getDataCellValueForRsDataCell(point, java.lang.Boolean.valueOf(getValueAsDisplayedValue != 0));
			}
			return result;
		}

		public virtual TableDesignManager getTableDesignManager()
		{
			return this.tableDesignManager;
		}

		// A point of the result set area reads the value of its result set cell: the displayed
		// text, or the unformatted value string.
		private string getDataCellValueForRsDataCell(TdPoint point, java.lang.Boolean getValueAsDisplayedValue)
		{
			// Both grid coordinates are converted to result set tuple indexes, X on the column
			// axis and Y on the row axis. getDataCell takes the column index first.
			var resultSetView = this.tableDesignManager.getEngine().getResultSetView();
			int column = resultSetView.toTdRsTupleIndex(TdAxis.COLUMNS, point.getX());
			int row = resultSetView.toTdRsTupleIndex(TdAxis.ROWS, point.getY());
			var dataCell = this.tableDesignManager.getQueryView().getTdResultSet().getDataCell(column, row);
			// If there is no cell at those indexes, the result is an empty string, not null.
			if (dataCell == null)
			{
				return string.Empty;
			}
			return getValueAsDisplayedValue.booleanValue() ? dataCell.getFormattedValue() : dataCell.getValueString();
		}

		/// <summary>
		/// A modified formula with a numeric result wins, turned into text through string.Concat.
		/// Next comes a modified formula's string result. An unmodified formula, or a formula with
		/// neither result, reads "0.0".
		/// </summary>
		private string getDataCellValueForVirtualTdPoint(TableDesignSemanticPointModifiable point, bool getValueAsDisplayedValue)
		{
			ITableDesignPropertyFormula formulaProperties = point.getFormulaProperties();
			string result;
			if (formulaProperties.isModified() && formulaProperties.getValue().getResultAsDouble() != null)
			{
				result = string.Concat(formulaProperties.getValue().getResultAsDouble());
			}
			else
			{
				if (formulaProperties.isModified() && formulaProperties.getValue().getResultAsString() != null)
				{
					result = formulaProperties.getValue().getResultAsString();
				}
				else
				{
					result = "0.0";
				}
			}
			return result;
		}

		/// <summary>
		/// Valid line numbers run from 0 to the matrix's cell count on that axis minus one.
		/// Anything outside that range gives null instead of throwing; getScalingFactor checks for
		/// that null.
		/// </summary>
		public virtual TableDesignSemanticLineModifiable getLine(TdAxis axis, int lineNumber)
		{
			TableDesignSemanticLineModifiable result;
			if (lineNumber >= 0 && lineNumber < this.tableDesignManager.getEngine().getMatrix().getCellCount(axis))
			{
				TableDesignSemanticLineModifiable.ss();
				result = new TableDesignSemanticLineModifiable(this.tableDesignManager, axis, lineNumber);
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// If any input member is virtual, the consecutive type is chosen; otherwise the natural
		/// consecutive type. A single member still yields its primary line, because
		/// createTupleCombination handles that case first. An empty array throws
		/// IllegalArgumentException there.
		/// </summary>
		public virtual TableDesignSemanticLine getTupleCombination(params IQvCharacteristicMember[] characteristicMembers)
		{
			ArrayList arrayList = new ArrayList();
			int hasVirtual = 0;
			foreach (IQvCharacteristicMember iqvCharacteristicMember in characteristicMembers)
			{
				if (iqvCharacteristicMember is ITableDesignQvCharacteristicMemberVirtual)
				{
					hasVirtual = 1;
				}
				arrayList.add(iqvCharacteristicMember);
			}
			TableDesignSemanticLine result;
			if (hasVirtual != 0)
			{
				result = this.createTupleCombination(TableDesignSemanticTupleType.TUPLE_COMBINATION_CONSECUTIVE, arrayList);
			}
			else
			{
				result = this.createTupleCombination(TableDesignSemanticTupleType.TUPLE_COMBINATION_NATURAL_CONSECUTIVE, arrayList);
			}
			return result;
		}

		[Obsolete]
		public virtual ITableDesignOperationAddLineTuple addHeaderLine(TdAxis axis, TdPosition position)
		{
			return this.addHeaderLine(axis);
		}

		/// <summary>
		/// A null characteristic throws; otherwise a new semantic point for the whole
		/// characteristic is built from the manager.
		/// </summary>
		public virtual TableDesignSemanticPoint getPoint(IQvCharacteristic characteristic)
		{
			if (characteristic == null)
			{
				throw new NullPointerException();
			}
			return TableDesignSemanticPoint.getInstance(this.tableDesignManager, characteristic);
		}

		/// <summary>
		/// Appends the characteristic members of both add-line operations after the given members.
		/// Both operations must be tuple add-lines for the casts to hold. createDataCell sorts
		/// natural from virtual members again, so the operation members may come last.
		/// </summary>
		public virtual TableDesignSemanticDataCell getDataCell(ITableDesignOperationAddLine firstAddLineOperation, ITableDesignOperationAddLine secondAddLineOperation, params IQvCharacteristicMember[] characteristicMembers)
		{
			ArrayList arrayList = new ArrayList();
			arrayList.addAll(Arrays.asList((object[])characteristicMembers));
			arrayList.add(((ITableDesignOperationAddLineTuple)firstAddLineOperation).getCharacteristicMember());
			arrayList.add(((ITableDesignOperationAddLineTuple)secondAddLineOperation).getCharacteristicMember());
			return this.createDataCell(TableDesignSemanticDataCellType.SINGLE, arrayList);
		}

		public virtual TableDesignSemanticDataCell getDataCell(TableDesignSemanticDataCellType type, List characteristicMembers)
		{
			return this.createDataCell(type, characteristicMembers);
		}

		/// <summary>
		/// Same path as the two-operation overload but with one operation; the result is always a
		/// SINGLE data cell.
		/// </summary>
		public virtual TableDesignSemanticDataCell getDataCell(ITableDesignOperationAddLine addLineOperation, params IQvCharacteristicMember[] characteristicMembers)
		{
			ArrayList arrayList = new ArrayList();
			foreach (IQvCharacteristicMember value in characteristicMembers)
			{
				arrayList.add(value);
			}
			arrayList.add(((ITableDesignOperationAddLineTuple)addLineOperation).getCharacteristicMember());
			return this.createDataCell(TableDesignSemanticDataCellType.SINGLE, arrayList);
		}

		/// <summary>
		/// The members are copied into a fresh list, so the removal inside createDataCell never
		/// reaches the caller's array.
		/// </summary>
		public virtual TableDesignSemanticDataCell getDataCell(params IQvCharacteristicMember[] characteristicMembers)
		{
			ArrayList arrayList = new ArrayList();
			foreach (IQvCharacteristicMember value in characteristicMembers)
			{
				arrayList.add(value);
			}
			return this.createDataCell(TableDesignSemanticDataCellType.SINGLE, new ArrayList(arrayList));
		}

		/// <summary>
		/// A null characteristic throws; otherwise the line covers the characteristic as a whole,
		/// not one of its members.
		/// </summary>
		public virtual TableDesignSemanticLine getLine(IQvCharacteristic characteristic)
		{
			if (characteristic == null)
			{
				throw new NullPointerException();
			}
			return new TableDesignSemanticLine(this.tableDesignManager, characteristic);
		}

		/// <summary>
		/// Builds a static line range over area on the axis opposite the header line. Merging that
		/// range with the header line gives the point where they cross, and the style is set on
		/// that point. Any operation that is not a virtual header line throws before anything is
		/// built.
		/// </summary>
		public virtual TableDesignOperationCellStyle createHeaderLineStyleRange(ITableDesignOperationAddLine headerline, TdSeperatedArea area, ITdCellStyle cellStyle)
		{
			if (!headerline.getLineAddressType().Equals(TdLineAddressType.HEADERLINE_VIRTUAL))
			{
				throw new IllegalArgumentException("Only Headerlines are valid inputs");
			}
			TableDesignSemanticLine tableDesignSemanticLine = new TableDesignSemanticLine(this.tableDesignManager, new TdStaticLineRangeAddress(area, headerline.getAxis().opposite()));
			TableDesignSemanticPoint tableDesignSemanticPoint = (TableDesignSemanticPoint)tableDesignSemanticLine.merge(headerline);
			return tableDesignSemanticPoint.setStyle(cellStyle);
		}

		/// <summary>
		/// Every member works through this manager. It is stored as given; nothing else is set up
		/// and nothing is checked.
		/// </summary>
		public TableDesignAddressManager(TableDesignManager tableDesignManager)
		{
			this.tableDesignManager = tableDesignManager;
		}

		/// <summary>
		/// These checks read the engine matrix directly at grid coordinates, without the coordinate
		/// mapping that getPoint(x, y, matrix) applies.
		/// </summary>
		public virtual bool isModifiablePoint(int x, int y)
		{
			return this.tableDesignManager.getEngine().getMatrix().isModifiablePoint(new TdPoint(x, y));
		}

		public virtual bool doesPointHaveOperations(int x, int y)
		{
			return this.tableDesignManager.getEngine().getMatrix().getOverlayCell(x, y).hasOperations();
		}

		public virtual bool doesLineHaveOperations(TdAxis axis, int lineNumber)
		{
			return this.tableDesignManager.getEngine().getMatrix().getOverlayLine(axis, lineNumber).hasOperations();
		}

		/// <summary>
		/// Only ids of exactly 36 characters are searched; null or any other length gives null at
		/// once. A found operation must be a virtual tuple element. It is wrapped, together with
		/// its characteristic resolved through the matrix information, into a new virtual member on
		/// every call. Other operations and unknown ids give null.
		/// </summary>
		public virtual ITableDesignQvCharacteristicMemberVirtual getQvCharacteristicMemberByOperationId(string id)
		{
			ITableDesignQvCharacteristicMemberVirtual result;
			if (id == null || id.Length != 36)
			{
				result = null;
			}
			else
			{
				TableDesignOperation operationById = this.getOperationById(id);
				if (operationById != null)
				{
					ITdOperationInternal operation = operationById.getOperation();
					if (operation is ITdVirtualTupleElement)
					{
						ITdVirtualTupleElement tdVirtualTupleElement = (ITdVirtualTupleElement)operation;
						result = new TableDesignQvCharacteristicMemberVirtual(this.tableDesignManager, tdVirtualTupleElement.getCharacteristic(this.tableDesignManager.getMatrixInformation()), tdVirtualTupleElement);
						return result;
					}
				}
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Unlike addHeaderLine, this passes the caller's position through to the new group line's
		/// add-line operation. The characteristic is wrapped as a natural characteristic first.
		/// </summary>
		public virtual ITableDesignOperationAddLineTuple addGroupLine(IQvCharacteristic characteristic, TdPosition position)
		{
			return new TableDesignOperationAddLineTuple(new TdGroupLine(TdCharacteristicNatural.getInstance(characteristic)).createAddLineOperation(position), this.tableDesignManager);
		}

		/// <summary>
		/// The engine matrix is cast to the line-addable semantic type to list the addresses at the
		/// point. The first address is used and a null list gives null.
		/// </summary>
		public virtual TableDesignSemanticPoint getPoint(TdPoint point)
		{
			List pointAddresses = ((IMxGridMatrixLineAddableSemantic)this.getEngine().getMatrix()).getPointAddresses(point);
			TableDesignSemanticPoint result;
			if (pointAddresses == null)
			{
				result = null;
			}
			else
			{
				ITdPointAddress tdPointAddress = (ITdPointAddress)pointAddresses.get(0);
				result = TableDesignSemanticPoint.getInstance(this.tableDesignManager, tdPointAddress);
			}
			return result;
		}

		public virtual ITableDesignSemanticPointModifiable getPoint(int x, int y, IMxGridMatrix matrix)
		{
			return this.getPoint(x, y, matrix, false);
		}

		/// <summary>
		/// Merging two lines gives the point where they cross; either line null throws before
		/// merging.
		/// </summary>
		public virtual ITableDesignSemanticPoint getPoint(ITableDesignSemanticLine firstLine, ITableDesignSemanticLine secondLine)
		{
			if (firstLine == null || secondLine == null)
			{
				throw new NullPointerException();
			}
			return firstLine.merge(secondLine);
		}

		/// <summary>
		/// Only the member's characteristic goes into the address; the member itself is used for
		/// nothing else once its characteristic is read.
		/// </summary>
		public virtual TableDesignSemanticLine getResultSpanInclusionLine(IQvCharacteristicMember member)
		{
			if (member == null)
			{
				throw new NullPointerException();
			}
			return new TableDesignSemanticLine(this.tableDesignManager, new TdTupleElementResultSpanInclusion(TdCharacteristicNatural.getInstance(member.getCharacteristic())));
		}

		/// <summary>
		/// The characteristic is wrapped as a natural characteristic and paired with presentation;
		/// the attribute variant below also carries the attribute.
		/// </summary>
		public virtual ITableDesignSemanticLine createCharacteristicPresentation(IQvCharacteristic characteristic, Presentation presentation)
		{
			return new TableDesignSemanticLine(this.tableDesignManager, new TdCharacteristicPresentation(TdCharacteristicNatural.getInstance(characteristic), presentation));
		}

		public virtual ITableDesignSemanticLine createCharacteristicAttributePresentation(IQvCharacteristic characteristic, IQvAttribute attribute, Presentation presentation)
		{
			return new TableDesignSemanticLine(this.tableDesignManager, TdCharacteristicAttributePresentation.getInstance(TdCharacteristicNatural.getInstance(characteristic), attribute, presentation));
		}

		/// <summary>
		/// An empty array gives null, and one point gives that point's primary line. Several points
		/// collect their primary line addresses. A virtual tuple element among them makes a
		/// consecutive combination; otherwise a natural consecutive one is built. If several points
		/// are virtual, the last one wins, and each non-virtual address is cast to a natural tuple
		/// element.
		/// </summary>
		public virtual ITableDesignSemanticLine getTupleCombination(params TdPoint[] pointList)
		{
			ITableDesignSemanticLine result;
			if (pointList.Length == 0)
			{
				result = null;
			}
			else
			{
				if (pointList.Length == 1)
				{
					if (pointList[0] == null)
					{
						throw new NullPointerException();
					}
					result = this.getPoint(pointList[0].getX(), pointList[0].getY()).getPrimaryLine();
				}
				else
				{
					if (pointList.Length > 1)
					{
						ITdVirtualTupleElement iTdVirtualTupleElement = null;
						ArrayList arrayList = new ArrayList();
						foreach (TdPoint tdPoint in pointList)
						{
							// Null entries are tested only in the one-point case; here a null
							// point throws when getX is called.
							TableDesignSemanticLine primaryLine = this.getPoint(tdPoint.getX(), tdPoint.getY()).getPrimaryLine();
							ITdLineAddress iTdLineAddress = (ITdLineAddress)primaryLine.getAddress();
							if (iTdLineAddress is ITdVirtualTupleElement)
							{
								iTdVirtualTupleElement = (ITdVirtualTupleElement)iTdLineAddress;
							}
							else
							{
								arrayList.add((ITdTupleElementNatural)iTdLineAddress);
							}
						}
						if (iTdVirtualTupleElement != null)
						{
							var value = new TdTupleCombinationConsecutive(arrayList, iTdVirtualTupleElement);
							result = new TableDesignSemanticLine(this.tableDesignManager, value);
						}
						else
						{
							TdTupleCombinationConsecutiveNatural value2 = new TdTupleCombinationConsecutiveNatural(arrayList);
							result = new TableDesignSemanticLine(this.tableDesignManager, value2);
						}
					}
					else
					{
						result = null;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Gathers addresses like getTupleCombination(points), but collects natural elements in a
		/// HashSet, which drops duplicates. The combination is then turned into a point through the
		/// matrix information. A single point returns the modifiable point at those coordinates,
		/// and an empty array gives null.
		/// </summary>
		public virtual ITableDesignSemanticPoint getSemanticPointFromPoints(params TdPoint[] pointList)
		{
			IMatrixInformation matrixInformation = this.tableDesignManager.getMatrixInformation();
			ITableDesignSemanticPoint result;
			if (pointList.Length == 0)
			{
				result = null;
			}
			else
			{
				if (pointList.Length == 1)
				{
					if (pointList[0] == null)
					{
						throw new NullPointerException();
					}
					result = this.getPoint(pointList[0].getX(), pointList[0].getY());
				}
				else
				{
					if (pointList.Length > 1)
					{
						ITdVirtualTupleElement iTdVirtualTupleElement = null;
						HashSet hashSet = new HashSet();
						foreach (TdPoint tdPoint in pointList)
						{
							TableDesignSemanticLine primaryLine = this.getPoint(tdPoint.getX(), tdPoint.getY()).getPrimaryLine();
							ITdLineAddress iTdLineAddress = (ITdLineAddress)primaryLine.getAddress();
							if (iTdLineAddress is ITdVirtualTupleElement)
							{
								iTdVirtualTupleElement = (ITdVirtualTupleElement)iTdLineAddress;
							}
							else
							{
								hashSet.add((ITdTupleElementNatural)iTdLineAddress);
							}
						}
						if (iTdVirtualTupleElement != null)
						{
							var tdTupleCombinationConsecutive = new TdTupleCombinationConsecutive(hashSet, iTdVirtualTupleElement);
							result = TableDesignSemanticPoint.getInstance(this.tableDesignManager, tdTupleCombinationConsecutive.toPoint(matrixInformation));
						}
						else
						{
							TdTupleCombinationConsecutiveNatural tdTupleCombinationConsecutiveNatural = new TdTupleCombinationConsecutiveNatural(hashSet);
							result = TableDesignSemanticPoint.getInstance(this.tableDesignManager, tdTupleCombinationConsecutiveNatural.toPoint(matrixInformation));
						}
					}
					else
					{
						result = null;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// The characteristics are passed on as given; no null or empty check happens here.
		/// </summary>
		public virtual TableDesignSemanticLine createCharacteristicCombination(Collection characteristics)
		{
			TdCharacteristicCombinationConsecutive cellContent = new TdCharacteristicCombinationConsecutive(characteristics);
			return new TableDesignSemanticLine(this.tableDesignManager, cellContent);
		}

		/// <summary>
		/// With no flag, data cells are read as displayed, formatted values.
		/// </summary>
		public virtual string getValue(TdPoint point)
		{
			return this.getValue(point, true);
		}

		/// <summary>
		/// These explicit interface members each forward to the public overload with the same
		/// parameters, so a call through the interface returns the same result as a direct call.
		/// </summary>
		ITableDesignSemanticPointModifiable ITableDesignAddressManager.getPoint(int x, int y)
		{
			return this.getPoint(x, y);
		}

		ITableDesignSemanticPointModifiable ITableDesignAddressManager.getPoint(int x, int y, bool withPresentation)
		{
			return this.getPoint(x, y, withPresentation);
		}

		ITableDesignSemanticPoint ITableDesignAddressManager.getPoint(IQvCharacteristic characteristic)
		{
			return this.getPoint(characteristic);
		}

		ITableDesignSemanticPoint ITableDesignAddressManager.getPoint(IQvCharacteristicMember characteristicMember)
		{
			return this.getPoint(characteristicMember);
		}

		/// <summary>
		/// This goes through the obsolete overload, so position is dropped here as well.
		/// </summary>
		ITableDesignOperationAddLine ITableDesignAddressManager.addHeaderLine(TdAxis axis, TdPosition position)
		{
			return this.addHeaderLine(axis, position);
		}

		ITableDesignOperationAddLine ITableDesignAddressManager.addHeaderLine(TdAxis axis)
		{
			return this.addHeaderLine(axis);
		}

		ITableDesignOperationPoint ITableDesignAddressManager.createHeaderLineStyleRange(ITableDesignOperationAddLine headerline, TdSeperatedArea area, ITdCellStyle cellStyle)
		{
			return this.createHeaderLineStyleRange(headerline, area, cellStyle);
		}

		ITableDesignSemanticDataCell ITableDesignAddressManager.getDataCell(ITableDesignOperationAddLine firstAddLineOperation, ITableDesignOperationAddLine secondAddLineOperation, IQvCharacteristicMember[] characteristicMembers)
		{
			return this.getDataCell(firstAddLineOperation, secondAddLineOperation, characteristicMembers);
		}

		ITableDesignSemanticDataCell ITableDesignAddressManager.getDataCell(IQvCharacteristicMember[] characteristicMembers)
		{
			return this.getDataCell(characteristicMembers);
		}

		ITableDesignSemanticDataCell ITableDesignAddressManager.getDataCell(ITableDesignOperationAddLine addLineOperation, IQvCharacteristicMember[] characteristicMembers)
		{
			return this.getDataCell(addLineOperation, characteristicMembers);
		}

		ITableDesignSemanticDataCell ITableDesignAddressManager.getDataCell(TableDesignSemanticDataCellType type, List characteristicMembers)
		{
			return this.getDataCell(type, characteristicMembers);
		}

		ITableDesignSemanticLineModifiable ITableDesignAddressManager.getLine(TdAxis axis, int lineNumber)
		{
			return this.getLine(axis, lineNumber);
		}

		ITableDesignSemanticLine ITableDesignAddressManager.getLine(IQvCharacteristic characteristic)
		{
			return this.getLine(characteristic);
		}

		ITableDesignSemanticLine ITableDesignAddressManager.getLine(IQvCharacteristicMember member)
		{
			return this.getLine(member);
		}

		ITableDesignSemanticLine ITableDesignAddressManager.getTupleCombination(IQvCharacteristicMember[] characteristicMembers)
		{
			return this.getTupleCombination(characteristicMembers);
		}

		ITableDesignSemanticLine ITableDesignAddressManager.createTupleCombination(TableDesignSemanticTupleType tupleType, Collection characteristicMembers)
		{
			return this.createTupleCombination(tupleType, characteristicMembers);
		}

		/// <summary>
		/// The owning manager, which provides the engine, matrix, query view and operations; it is
		/// assigned only in the constructor.
		/// </summary>
		private TableDesignManager tableDesignManager;
	}
}

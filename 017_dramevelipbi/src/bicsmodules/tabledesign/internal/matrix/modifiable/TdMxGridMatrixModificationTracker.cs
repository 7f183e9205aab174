/*
 * Records table-design operations applied to grid cells and to whole rows or columns, as overlays
 * laid over a display matrix. The tracker builds a cell matrix and a line matrix on first use,
 * sized from its matrix dimension. Setters send an operation, with its points or line range, into
 * one of these matrices, and getters wrap the overlay at a position in grid cell or grid line
 * objects. Each overlay keeps a map of the latest operation per class type and an ordered list of
 * every applied operation. An overlay is replaced rather than changed when an operation is added,
 * and addLine drops both matrices so the next access rebuilds them empty.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;
using dramevel.ip.bi.@base.application.display.matrix;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable
{
	public class TdMxGridMatrixModificationTracker : java.lang.Object
	{
		/// <summary>
		/// Built on first use by getOverlayCellMatrix and set back to null by addLine.
		/// </summary>
		private TdOverlayCellMatrix overlayCellMatrix;

		/// <summary>
		/// Supplies the column and row counts used each time a matrix is rebuilt.
		/// </summary>
		internal ITdMatrixDimension matrixDimension;

		/// <summary>
		/// Built on first use by getOverlayLineMatrix and set back to null by addLine.
		/// </summary>
		private TdOverlayLineMatrix overlayLineMatrix;

		public TdMxGridMatrixModificationTracker(ITdMatrixDimension matrixDimension)
		{
			this.matrixDimension = matrixDimension;
		}

		public virtual TdMxGridCell getTdCell(int x, int y, IMxGridMatrix matrix)
		{
			return new TdMxGridCell(x, y, matrix, getOverlayCell(x, y));
		}

		/// <summary>
		/// Returns false without building anything while both matrices are null. Once only the line
		/// matrix exists, this call builds an empty cell matrix, so the cell reads as having no
		/// operations.
		/// </summary>
		internal virtual bool hasOperations(int x, int y)
		{
			if (overlayCellMatrix == null && overlayLineMatrix == null)
			{
				return false;
			}
			TdOverlayCell overlayCell = getOverlayCellMatrix().getOverlay(x, y);
			return overlayCell.hasOperations();
		}

		public virtual TdMxGridLine getTdLine(TdAxis axis, int lineNumber, IMxGridMatrix matrix)
		{
			return new TdMxGridLine(axis, lineNumber, matrix, getOverlayLine(axis, lineNumber));
		}

		/// <summary>
		/// A cell without operations gets a new wrapper around the shared EMPTY_OVERLAY rather than
		/// its own overlay.
		/// </summary>
		public virtual TdBaseGridCell getOverlayCell(int x, int y)
		{
			if (!hasOperations(x, y))
			{
				return getEmptyOverlayCell();
			}
			return new TdBaseGridCell(getOverlayCellMatrix().getOverlay(x, y));
		}

		/// <summary>
		/// Builds the line matrix on first call, even when nothing has been set yet.
		/// </summary>
		public virtual TdBaseGridLine getOverlayLine(TdAxis axis, int lineNumber)
		{
			return new TdBaseGridLine(getOverlayLineMatrix().getOverlay(axis, lineNumber));
		}

		/// <summary>
		/// Returns false only when pointList is empty; every listed point gets a new overlay with
		/// the operation added.
		/// </summary>
		public virtual bool setCellObject(java.lang.Class classType, TdOperationCellObject operation, java.util.List pointList)
		{
			return getOverlayCellMatrix().setOverlay(classType, operation, pointList);
		}

		public virtual bool setLineObject(java.lang.Class classType, TdOperationLineObject operation, TdLineRangeContainer lineList)
		{
			return getOverlayLineMatrix().setOverlay(classType, operation, lineList);
		}

		/// <summary>
		/// Both matrices are rebuilt later from matrixDimension, so a grid that has grown gets
		/// matrices of its new size, but every overlay recorded before this call is lost.
		/// </summary>
		public virtual void addLine()
		{
			overlayCellMatrix = null;
			overlayLineMatrix = null;
		}

		public static TdBaseGridCell getEmptyOverlayCell()
		{
			return new TdBaseGridCell(TdOverlayCell.EMPTY_OVERLAY);
		}

		public virtual TdOverlayCellMatrix getOverlayCellMatrix()
		{
			if (overlayCellMatrix == null)
			{
				overlayCellMatrix = new TdOverlayCellMatrix(matrixDimension.getColumnCount(), matrixDimension.getRowCount());
			}
			return overlayCellMatrix;
		}

		public virtual TdOverlayLineMatrix getOverlayLineMatrix()
		{
			if (overlayLineMatrix == null)
			{
				overlayLineMatrix = new TdOverlayLineMatrix(matrixDimension.getColumnCount(), matrixDimension.getRowCount());
			}
			return overlayLineMatrix;
		}

		public static TdBaseGridLine getEmptyOverlayLine()
		{
			return new TdBaseGridLine(TdOverlayLine.EMPTY_OVERLAY);
		}

		public virtual int getCellCount(TdAxis axis)
		{
			return getOverlayCellMatrix().getCellCount(axis);
		}

		/// <summary>
		/// Holds the operations applied to one cell or line. After construction it is only read,
		/// which lets many positions share one instance.
		/// </summary>
		public abstract class TdOverlay : java.lang.Object
		{
			/// <summary>
			/// Latest operation per class type; a later operation of the same type replaces the
			/// earlier entry.
			/// </summary>
			private java.util.Map operationMap;

			/// <summary>
			/// Every operation in the order applied, including those later replaced in the map.
			/// </summary>
			private java.util.List operationList;

			internal virtual bool hasOperations()
			{
				return !operationMap.isEmpty();
			}

			protected TdOperationObject getOperation(java.lang.Class classType)
			{
				return (TdOperationObject)operationMap.get(classType);
			}

			/// <summary>
			/// Copies into a new list and casts each element, so callers can't change the overlay's
			/// own list through the result.
			/// </summary>
			private java.util.List downCastOperationList(java.util.List original)
			{
				java.util.ArrayList retList = new java.util.ArrayList();
				java.util.Iterator cursor = original.iterator();
				while (cursor.hasNext())
				{
					TdOperationObject current = (TdOperationObject)cursor.next();
					retList.add(current);
				}
				return retList;
			}

			public virtual java.util.List getAppliedOperations()
			{
				return this.downCastOperationList(this.operationList);
			}

			protected TdOverlay()
			{
				operationMap = new java.util.HashMap(0);
				operationList = new java.util.ArrayList(0);
			}

			/// <summary>
			/// Copies the old overlay's map and list before adding, so the old overlay stays
			/// unchanged for every cell or line still holding it.
			/// </summary>
			protected TdOverlay(TdOverlay oldOverlay, java.lang.Class classType, TdOperationObject operation)
			{
				operationMap = new java.util.HashMap(oldOverlay.operationMap);
				operationList = new java.util.ArrayList(oldOverlay.operationList);
				operationMap.put(classType, operation);
				operationList.add(operation);
			}

			/// <summary>
			/// Matches on the class type each operation reports, not on the key it was stored under
			/// in the map.
			/// </summary>
			protected java.util.List getAppliedOperations(java.lang.Class classType)
			{
				java.util.List target = getAppliedOperations();
				java.util.ArrayList matching = new java.util.ArrayList();
				java.util.Iterator cursor = target.iterator();
				while (cursor.hasNext())
				{
					TdOperationObject operation = (TdOperationObject)cursor.next();
					if (operation.getClassType().Equals(classType))
					{
						matching.add(operation);
					}
				}
				return matching;
			}

			private void addObject(TdOverlay oldOverlay, java.lang.Class classType, TdOperationObject operation)
			{
				operationMap.put(classType, operation);
				operationList.add(operation);
			}

			/// <summary>
			/// Class.cast throws ClassCastException when the stored object is not of classType.
			/// </summary>
			public virtual ITdObject getObject(java.lang.Class classType)
			{
				if (operationMap.isEmpty())
				{
					return null;
				}
				TdOperationObject operation = getOperation(classType);
				if (operation == null)
				{
					return null;
				}
				return (ITdObject)classType.cast((java.lang.Object)(object)operation.getObject());
			}

			/// <summary>
			/// Example: operations A of type X, B of type Y and C of type X give the list [A, B, C]
			/// and the map {X: C, Y: B}, so the result is [B, C] in application order.
			/// </summary>
			public virtual java.util.List getEffectiveOperations()
			{
				java.util.ArrayList retList = new java.util.ArrayList(this.operationList);
				retList.retainAll(operationMap.values());
				return downCastOperationList(retList);
			}
		}

		public class TdOverlayLine : TdOverlay
		{
			/// <summary>
			/// One shared instance fills every line until an operation is set there; hasOperations
			/// recognizes it by identity.
			/// </summary>
			internal static TdOverlayLine emptyOverlay;

			public static TdOverlayLine EMPTY_OVERLAY
			{
				get
				{
					return emptyOverlay;
				}
			}

			public TdOverlayLine() : base()
			{
			}

			public TdOverlayLine(TdOverlayLine oldOverlay, java.lang.Class classType, TdOperationObject operation) : base(oldOverlay, classType, operation)
			{
			}

			static TdOverlayLine()
			{
				emptyOverlay = new TdOverlayLine();
			}

			/// <summary>
			/// The identity check answers for the shared empty instance without consulting its map.
			/// </summary>
			internal override bool hasOperations()
			{
				if (this == EMPTY_OVERLAY)
				{
					return false;
				}
				return base.hasOperations();
			}

			/// <summary>
			/// Starts with no operations, like the default constructor, but as a separate instance
			/// from EMPTY_OVERLAY.
			/// </summary>
			public TdOverlayLine(ITdOperationAddLine newLine) : base()
			{
			}

			/// <summary>
			/// Builds a new TdOperationLineObject on every call, so two calls don't return the same
			/// instance.
			/// </summary>
			public new virtual TdOperationLineObject getOperation(java.lang.Class classType)
			{
				TdOperationObject operation = base.getOperation(classType);
				if (operation == null)
				{
					return null;
				}
				return new TdOperationLineObject(operation);
			}

			/// <summary>
			/// Each matching operation is wrapped in a new TdOperationLineObject, keeping
			/// application order.
			/// </summary>
			public new virtual java.util.List getAppliedOperations(java.lang.Class classType)
			{
				java.util.List target = base.getAppliedOperations(classType);
				java.util.ArrayList lineOperations = new java.util.ArrayList();
				java.util.Iterator cursor = target.iterator();
				while (cursor.hasNext())
				{
					TdOperationObject next = (TdOperationObject)cursor.next();
					lineOperations.add(new TdOperationLineObject(next));
				}
				return lineOperations;
			}

			public static TdOverlayLine newInstance(TdOverlayLine oldOverlay, java.lang.Class classType, TdOperationObject operation)
			{
				return new TdOverlayLine(oldOverlay, classType, operation);
			}

			/// <summary>
			/// Returns null when no operation of type has been recorded on this line.
			/// </summary>
			public virtual OverlayLineProperty getProperty(java.lang.Class type, java.lang.Class returnType)
			{
				if (getObject(type) == null)
				{
					return null;
				}
				return new OverlayLineProperty(this, type);
			}

			/// <summary>
			/// Reads from the overlay it was created with. A later operation replaces that overlay
			/// in the matrix rather than changing it, so this view keeps showing the state at
			/// creation.
			/// </summary>
			public class OverlayLineProperty : java.lang.Object, ITdValue
			{
				internal TdOverlayLine overlayLine;

				private java.lang.Class classType;

				internal OverlayLineProperty(TdOverlayLine overlayLine, java.lang.Class classType)
				{
					this.overlayLine = overlayLine;
					this.classType = classType;
				}

				private ITdLineObject getInternalObject()
				{
					ITdLineObject internalObject = (ITdLineObject)overlayLine.getObject(classType);
					return internalObject;
				}

				public virtual java.util.List getAppliedOperations()
				{
					return overlayLine.getAppliedOperations(classType);
				}

				/// <summary>
				/// True exactly when an operation of classType is stored in the overlay's map.
				/// </summary>
				public virtual bool isModified()
				{
					if (getInternalObject() == null)
					{
						return false;
					}
					return true;
				}

				/// <summary>
				/// Value of the latest operation of classType, or null when none exists.
				/// </summary>
				public virtual object getValue()
				{
					if (getInternalObject() == null)
					{
						return null;
					}
					return ((ITdValue)getInternalObject()).getValue();
				}

				public virtual TdOperationLineObject getOperation()
				{
					return overlayLine.getOperation(classType);
				}

				/// <summary>
				/// One value per applied operation of classType, in order applied, including
				/// superseded ones; each operation's object must be an ITdValue or the cast throws.
				/// </summary>
				public virtual java.util.List getAppliedValues()
				{
					java.util.List operations = this.getAppliedOperations();
					java.util.ArrayList values = new java.util.ArrayList();
					java.util.Iterator cursor = operations.iterator();
					while (cursor.hasNext())
					{
						TdOperationLineObject operation = (TdOperationLineObject)cursor.next();
						values.add(((ITdValue)operation.getObject()).getValue());
					}
					return values;
				}
			}
		}

		public class TdOverlayCell : TdOverlay
		{
			/// <summary>
			/// Shared instance that fills every cell of a new cell matrix; compared by identity in
			/// hasOperations.
			/// </summary>
			internal static TdOverlayCell emptyOverlay;

			public static TdOverlayCell EMPTY_OVERLAY
			{
				get
				{
					return emptyOverlay;
				}
			}

			internal override bool hasOperations()
			{
				if (this == EMPTY_OVERLAY)
				{
					return false;
				}
				return base.hasOperations();
			}

			public TdOverlayCell() : base()
			{
			}

			public TdOverlayCell(TdOverlayCell oldOverlay, java.lang.Class classType, TdOperationObject operation) : base(oldOverlay, classType, operation)
			{
			}

			static TdOverlayCell()
			{
				emptyOverlay = new TdOverlayCell();
			}

			/// <summary>
			/// Casts the stored operation, so an operation that isn't a TdOperationCellObject
			/// throws a cast exception here.
			/// </summary>
			public new virtual TdOperationCellObject getOperation(java.lang.Class classType)
			{
				TdOperationObject operation = base.getOperation(classType);
				if (operation == null)
				{
					return null;
				}
				return (TdOperationCellObject)operation;
			}

			/// <summary>
			/// Throws IllegalStateException as soon as a matching operation isn't a
			/// TdOperationCellObject.
			/// </summary>
			public new virtual java.util.List getAppliedOperations(java.lang.Class classType)
			{
				java.util.List target = base.getAppliedOperations(classType);
				java.util.ArrayList cellOperations = new java.util.ArrayList();
				java.util.Iterator cursor = target.iterator();
				while (cursor.hasNext())
				{
					TdOperationObject next = (TdOperationObject)cursor.next();
					if (next is TdOperationCellObject)
					{
						cellOperations.add((TdOperationCellObject)next);
					}
					else
					{
						throw new java.lang.IllegalStateException("Unexpected Type");
					}
				}
				return cellOperations;
			}

			public static TdOverlayCell newInstance(TdOverlayCell oldOverlay, java.lang.Class classType, TdOperationObject operation)
			{
				return new TdOverlayCell(oldOverlay, classType, operation);
			}

			/// <summary>
			/// Returns null when no operation of type has been recorded on this cell.
			/// </summary>
			public virtual OverlayCellProperty getProperty(java.lang.Class type, java.lang.Class returnType)
			{
				if (getObject(type) == null)
				{
					return null;
				}
				return new OverlayCellProperty(this, type);
			}

			/// <summary>
			/// Reads from the overlay it was created with, which later operations replace in the
			/// matrix rather than change.
			/// </summary>
			public class OverlayCellProperty : java.lang.Object, ITdValue
			{
				internal TdOverlayCell overlayCell;

				private java.lang.Class classType;

				internal OverlayCellProperty(TdOverlayCell overlayCell, java.lang.Class classType)
				{
					this.overlayCell = overlayCell;
					this.classType = classType;
				}

				private ITdCellObject getInternalObject()
				{
					ITdCellObject internalObject = (ITdCellObject)overlayCell.getObject(classType);
					return internalObject;
				}

				public virtual java.util.List getAppliedOperations()
				{
					return overlayCell.getAppliedOperations(classType);
				}

				public virtual TdOperationCellObject getOperation()
				{
					return overlayCell.getOperation(classType);
				}

				public virtual object getValue()
				{
					if (getInternalObject() == null)
					{
						return null;
					}
					return ((ITdValue)getInternalObject()).getValue();
				}

				public virtual bool isModified()
				{
					if (getInternalObject() == null)
					{
						return false;
					}
					return true;
				}

				/// <summary>
				/// One value per applied operation of classType, in order applied; each operation's
				/// object must be an ITdValue.
				/// </summary>
				public virtual java.util.List getAppliedValues()
				{
					java.util.List operations = this.getAppliedOperations();
					java.util.ArrayList values = new java.util.ArrayList();
					java.util.Iterator cursor = operations.iterator();
					while (cursor.hasNext())
					{
						TdOperationCellObject operation = (TdOperationCellObject)cursor.next();
						values.add(((ITdValue)operation.getObject()).getValue());
					}
					return values;
				}
			}
		}

		public sealed class TdOverlayCellMatrix : java.lang.Object
		{
			private TdOverlayCell nullOverlayCell;

			/// <summary>
			/// List of columns, each a list of overlays by row, so element x then y is column x,
			/// row y.
			/// </summary>
			private java.util.List overlayMatrix;

			/// <summary>
			/// Each column gets its own list, while every cell starts with the same shared empty
			/// overlay.
			/// </summary>
			internal TdOverlayCellMatrix(int columnCount, int rowCount)
			{
				nullOverlayCell = TdOverlayCell.EMPTY_OVERLAY;
				overlayMatrix = new java.util.ArrayList(columnCount);
				for (int column = 0; column < columnCount; column++)
				{
					overlayMatrix.add(getNullOverlayCellColumnLine(rowCount));
				}
			}

			internal TdOverlayCell getOverlay(int x, int y)
			{
				return (TdOverlayCell)((java.util.List)overlayMatrix.get(x)).get(y);
			}

			/// <summary>
			/// The cache maps each old overlay to its replacement, so cells that held the same
			/// overlay get the same new one. Example: three cells still holding EMPTY_OVERLAY end
			/// up sharing one new overlay. A point listed twice gets the operation twice, because
			/// the second time the cell holds the new overlay, which isn't a cache key.
			/// </summary>
			internal bool setOverlay(java.lang.Class classType, TdOperationCellObject operation, java.util.List pointList)
			{
				bool success = false;
				java.util.HashMap cache = new java.util.HashMap();
				java.util.Iterator cursor = pointList.iterator();
				while (cursor.hasNext())
				{
					TdPoint point = (TdPoint)cursor.next();
					int x = point.getX();
					int y = point.getY();
					TdOverlayCell currentOverlayCell = (TdOverlayCell)((java.util.List)overlayMatrix.get(x)).get(y);
					TdOverlayCell newOverlayCell = (TdOverlayCell)cache.get(currentOverlayCell);
					if (newOverlayCell == null)
					{
						newOverlayCell = TdOverlayCell.newInstance(currentOverlayCell, classType, operation);
						cache.put(currentOverlayCell, newOverlayCell);
					}
					((java.util.List)overlayMatrix.get(x)).set(y, newOverlayCell);
					success = true;
				}
				return success;
			}

			private java.util.ArrayList getNullOverlayCellColumnLine(int size)
			{
				return new java.util.ArrayList(java.util.Collections.nCopies(size, nullOverlayCell));
			}

			/// <summary>
			/// COLUMNS gives the number of columns; ROWS gives the length of the first column, or 0
			/// when there are no columns; any other axis value throws NullPointerException.
			/// </summary>
			internal int getCellCount(TdAxis axis)
			{
				if (axis == TdAxis.COLUMNS)
				{
					return overlayMatrix.size();
				}
				if (axis == TdAxis.ROWS)
				{
					if (overlayMatrix.size() > 0)
					{
						return ((java.util.List)overlayMatrix.get(0)).size();
					}
					return 0;
				}
				throw new java.lang.NullPointerException();
			}

			/// <summary>
			/// lineNumber may equal the current count, which appends; a larger number throws
			/// IllegalArgumentException. Example: with 3 rows, adding at row 3 appends an empty
			/// cell to the end of each column.
			/// </summary>
			internal void addNewLine(TdAxis axis, int lineNumber)
			{
				if (getCellCount(axis) < lineNumber)
				{
					throw new java.lang.IllegalArgumentException();
				}
				if (axis == TdAxis.COLUMNS)
				{
					// The new column gets as many empty cells as the existing columns have rows.
					overlayMatrix.add(lineNumber, getNullOverlayCellColumnLine(getCellCount(TdAxis.ROWS)));
				}
				if (axis == TdAxis.ROWS)
				{
					java.util.Iterator cursor = overlayMatrix.iterator();
					while (cursor.hasNext())
					{
						java.util.List current = (java.util.List)cursor.next();
						current.add(lineNumber, nullOverlayCell);
					}
				}
			}
		}

		public sealed class TdOverlayLineMatrix : java.lang.Object
		{
			/// <summary>
			/// Keyed by axis; each entry is the list of line overlays along that axis.
			/// </summary>
			private AxisMap overlayLines;

			private TdOverlayLine nullOverlayLine;

			internal TdOverlayLineMatrix(int columnCount, int rowCount)
			{
				overlayLines = new AxisMap();
				nullOverlayLine = TdOverlayLine.EMPTY_OVERLAY;
				// Each axis gets its own list, filled with the shared empty line overlay.
				overlayLines.put(TdAxis.COLUMNS, new java.util.ArrayList(java.util.Collections.nCopies(columnCount, nullOverlayLine)));
				overlayLines.put(TdAxis.ROWS, new java.util.ArrayList(java.util.Collections.nCopies(rowCount, nullOverlayLine)));
			}

			internal TdOverlayLine getOverlay(TdAxis axis, int lineNumber)
			{
				return (TdOverlayLine)((java.util.List)overlayLines.get(axis)).get(lineNumber);
			}

			/// <summary>
			/// No cache is used, so each line gets its own new overlay. Returns true even for an
			/// empty range, and a line listed twice gets the operation twice.
			/// </summary>
			public bool setOverlay(java.lang.Class classType, TdOperationLineObject operation, TdLineRangeContainer linesList)
			{
				TdAxis axis = linesList.getAxis();
				java.util.Iterator cursor = linesList.iterator();
				while (cursor.hasNext())
				{
					int lineNumber = ((java.lang.Integer)cursor.next()).intValue();
					TdOverlayLine currentOverlayLine = (TdOverlayLine)((java.util.List)overlayLines.get(axis)).get(lineNumber);
					TdOverlayLine newOverlayLine = TdOverlayLine.newInstance(currentOverlayLine, classType, operation);
					((java.util.List)overlayLines.get(axis)).set(lineNumber, newOverlayLine);
				}
				return true;
			}

			private int size(TdAxis axis)
			{
				return ((java.util.List)overlayLines.get(axis)).size();
			}

			/// <summary>
			/// Valid indexes run from 0 to the current size inclusive. The inserted overlay is a
			/// fresh empty instance, not EMPTY_OVERLAY.
			/// </summary>
			internal void addNewLine(TdAxis axis, int index, ITdOperationAddLine newLine)
			{
				if (size(axis) < index || index < 0 || newLine == null)
				{
					throw new java.lang.IllegalArgumentException();
				}
				java.util.List lines = (java.util.List)overlayLines.get(axis);
				lines.add(index, new TdOverlayLine(newLine));
			}
		}
	}
}

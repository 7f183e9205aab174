/*
 * Wraps a grid matrix behind the table design address API. The matrix is always reached through an
 * IMxGridMatrixRetriever. One constructor wraps a fixed matrix in a nested retriever that returns
 * that same matrix every time. The other keeps a caller's retriever and asks it again on each
 * access. The count getters return the matrix's numbers, but when TableDesignManager.DEBUG_MODE is
 * on they first compare them with the inherited address manager's counts and throw on a mismatch.
 * Point and line getters check bounds against the engine's matrix before building TableDesignPoint
 * or TableDesignLine objects that carry the retriever, and the explicit interface members route
 * interface calls into these methods or the inherited ones.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.matrix
{
	using TableDesignPoint = dramevel.ip.bi.bicsmodules.tabledesign.api.address.cell.TableDesignPoint;
	using TableDesignLine = dramevel.ip.bi.bicsmodules.tabledesign.api.address.line.TableDesignLine;
	using TableDesignManager = dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;
	using TableDesignAddressManager = dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignAddressManager;
	using TdPoint = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint;
	using TdAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis;
	using TableDesignSemanticPoint = dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticPoint;
	using TableDesignSemanticPointModifiable = dramevel.ip.bi.bicsmodules.tabledesign.api.address.cell.TableDesignSemanticPointModifiable;
	using ITableDesignSemanticPointModifiable = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPointModifiable;
	using ITableDesignSemanticPoint = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticPoint;
	using ITableDesignPoint = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignPoint;
	using ITableDesignLine = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignLine;
	using ITableDesignAddressManager = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignAddressManager;
	using IQvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
	using IQvCharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember;
	using ITableDesignOperationAddLine = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationAddLine;
	using ITableDesignOperationPoint = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationPoint;
	using ITableDesignSemanticDataCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticDataCell;
	using TableDesignSemanticDataCellType = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TableDesignSemanticDataCellType;
	using TdSeperatedArea = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdSeperatedArea;
	using ITdCellStyle = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdCellStyle;
	using ITableDesignSemanticLine = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLine;
	using ITableDesignSemanticLineModifiable = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignSemanticLineModifiable;
	using TableDesignSemanticTupleType = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TableDesignSemanticTupleType;

	using List = java.util.List;
	using ObsoleteAttribute = System.ObsoleteAttribute;

	using Collection = java.util.Collection;

	using IOException = java.io.IOException;
	using IllegalStateException = java.lang.IllegalStateException;

	using ITableDesignMatrix = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignMatrix;
	using IMxGridMatrixRetriever = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.IMxGridMatrixRetriever;
	using IMxGridMatrix = dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix;
	using IMxGridDimension = dramevel.ip.bi.@base.application.display.matrix.IMxGridDimension;
	using MatrixState = dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix.MatrixState;
	using GenericClientType = dramevel.ip.bi.@base.application.display.attributes.GenericClientType;
	using IMxGridLine = dramevel.ip.bi.@base.application.display.matrix.IMxGridLine;
	using IMxGridCell = dramevel.ip.bi.@base.application.display.matrix.IMxGridCell;
	using IMxMatrixErrorMsg = dramevel.ip.bi.@base.application.display.matrix.IMxMatrixErrorMsg;

	/// <summary>
	/// Wrapper class for the <seealso cref="IMxGridMatrix"/> interface.
	/// Every method is delegated directly to the base matrix. 
	/// The idea is to NOT work with the uncontrolled matrix in SO.
	/// </summary>
	public class TableDesignMatrix : TableDesignAddressManager, ITableDesignMatrix, IMxGridMatrix, IMxGridDimension, ITableDesignAddressManager
	{

		/// <summary>
		/// The base matrix instance </summary>
		private IMxGridMatrixRetriever baseMatrix;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="tdm"> <seealso cref="TableDesignManager"/> </param>
		/// <param name="baseMatrix"> The matrix to delegate to </param>
		public TableDesignMatrix(TableDesignManager tdm, IMxGridMatrix baseMatrix) : base(tdm)
		{
			// Wrapping the given matrix in a FixedMatrixRetriever lets both constructors leave the
			// class in the same shape, so every later read goes through the Matrix property.
			this.baseMatrix = new FixedMatrixRetriever(this, baseMatrix);
		}

		/// <summary>
		/// Retriever that holds one matrix and returns that same instance on every getMatrix call;
		/// points and lines created by this class receive it, so they also keep seeing that matrix.
		/// </summary>
		private class FixedMatrixRetriever : IMxGridMatrixRetriever
		{
			private readonly TableDesignMatrix outerInstance;

			private dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix baseMatrix;

			public FixedMatrixRetriever(TableDesignMatrix outerInstance, dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix baseMatrix)
			{
				this.outerInstance = outerInstance;
				this.baseMatrix = baseMatrix;
			}

			public virtual IMxGridMatrix getMatrix()
			{
				return baseMatrix;
			}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="tdm"> <seealso cref="TableDesignManager"/> </param>
		/// <param name="baseMatrix"> The retriever of the matrix to delegate to, will be refetched at every call. </param>
		public TableDesignMatrix(TableDesignManager tdm, IMxGridMatrixRetriever baseMatrix) : base(tdm)
		{
			// The retriever itself is stored, not its current matrix, so Matrix asks it again on
			// each access and a replaced matrix is picked up without rebuilding this wrapper.
			this.baseMatrix = baseMatrix;
		}

		/// <returns> the IMxGridMatrix of matrixsdk on server side that represents this matrix </returns>
		private IMxGridMatrix Matrix
		{
			get
			{
				// Called on every property read; methods that read Matrix several times, such as
				// toString, fetch it again each time.
				return baseMatrix.getMatrix();
			}
		}

		public override int getColumnCount()
		{
			// The returned value always comes from the matrix; the inherited count is read only
			// for the debug comparison.
			int mCount = Matrix.getColumnCount();
			if (TableDesignManager.DEBUG_MODE)
			{
				int eCount = base.getColumnCount();
				// For example, a matrix reporting 12 columns against an inherited count of 11
				// throws with a message ending in Matrix = 12; Engine = 11, while with debug mode
				// off the 12 is simply returned.
				if (mCount != eCount)
				{
					throw new IllegalStateException("This Exception is thrown because TableDesign is in Test Mode" + " (in Production mode we would just proceed). Some properties in this Query" + " are unkown to us - Advanced TableDesign functionalities may not behave correctly in this Query." + " Matrix = " + mCount + "; Engine = " + eCount);
				}
			}
			return mCount;
		}

		public override int getRowCount()
		{
			// Same pattern as getColumnCount: the matrix value is returned, and the inherited
			// value is only compared in debug mode.
			int mCount = Matrix.getRowCount();
			if (TableDesignManager.DEBUG_MODE)
			{
				int eCount = base.getRowCount();
				if (mCount != eCount)
				{
					throw new IllegalStateException("This Exception is thrown because TableDesign is in Test Mode" + " (in Production mode we would just proceed). Some properties in this Query" + " are unkown to us - Advanced TableDesign functionalities may not behave correctly in this Query." + " Matrix = " + mCount + "; Engine = " + eCount);
				}
			}
			return mCount;
		}

		public override int getFixedRowsCount()
		{
			// Same matrix-first pattern, applied to the fixed rows.
			int mCount = Matrix.getFixedRowsCount();
			if (TableDesignManager.DEBUG_MODE)
			{
				int eCount = base.getFixedRowsCount();
				if (mCount != eCount)
				{
					throw new IllegalStateException("This Exception is thrown because TableDesign is in Test Mode" + " (in Production mode we would just proceed). Some properties in this Query" + " are unkown to us - Advanced TableDesign functionalities may not behave correctly in this Query." + " Matrix = " + mCount + "; Engine = " + eCount);
				}
			}
			return mCount;
		}

		public override int getFixedColumnsCount()
		{
			// Same matrix-first pattern, applied to the fixed columns.
			int mCount = Matrix.getFixedColumnsCount();
			if (TableDesignManager.DEBUG_MODE)
			{
				int eCount = base.getFixedColumnsCount();
				if (mCount != eCount)
				{
					throw new IllegalStateException("This Exception is thrown because TableDesign is in Test Mode" + " (in Production mode we would just proceed). Some properties in this Query" + " are unkown to us - Advanced TableDesign functionalities may not behave correctly in this Query." + " Matrix = " + mCount + "; Engine = " + eCount);
				}
			}
			return mCount;
		}

		public override global::dramevel.ip.bi.bicsmodules.tabledesign.api.address.cell.TableDesignSemanticPointModifiable getPoint(int x, int y)
		{
			// The requested coordinates are passed, with the current matrix, through the manager's
			// matrix information, and the returned TdPoint replaces x and y, so the point is built
			// on the mapped position rather than the requested one.
			TdPoint td = getTableDesignManager().getMatrixInformation().getPointInternal(Matrix, x, y);
			x = td.getX();
			y = td.getY();

			// A null result comes back when the mapped x reaches the engine's column count
			// or the mapped y reaches its row count; a point outside on either axis is not
			// created.
			if (x >= base.getEngine().getMatrix().getColumnCount() || y >= base.getEngine().getMatrix().getRowCount())
			{
				return null;
			}

			// Both flags are false here; getPointWithPresentation differs only by passing true as
			// the last one. The point receives the retriever, not a matrix snapshot.
			return new TableDesignPoint(base.getTableDesignManager(), baseMatrix, x, y, false, false);
		}

		public virtual TableDesignPoint getPointWithPresentation(int x, int y)
		{
			// Same mapping and engine bound check as getPoint(int, int).
			TdPoint td = getTableDesignManager().getMatrixInformation().getPointInternal(Matrix, x, y);
			x = td.getX();
			y = td.getY();

			if (x >= base.getEngine().getMatrix().getColumnCount() || y >= base.getEngine().getMatrix().getRowCount())
			{
				return null;
			}

			return new TableDesignPoint(base.getTableDesignManager(), baseMatrix, x, y, false, true);
		}

		public override global::dramevel.ip.bi.bicsmodules.tabledesign.api.address.line.TableDesignSemanticLineModifiable getLine(TdAxis axis, int lineNumber)
		{
			// Valid line numbers run from 0 up to one below the engine's cell count on the given
			// axis. With 5 cells, 0 to 4 give a line, and 5 or -1 give null.
			if (lineNumber >= 0 && lineNumber < base.getTableDesignManager().getEngine().getMatrix().getCellCount(axis))
			{
				return new TableDesignLine(base.getTableDesignManager(), baseMatrix, axis, lineNumber);
			}
			return null;
		}

		/// @deprecated Use  the semantic calls instead 
		[Obsolete]
		public virtual IMxGridLine getColumn(int x)
		{
			// Returns the raw line of the current matrix, bypassing the table design mapping and
			// the bound checks that getPoint and getLine apply.
			return Matrix.getColumn(x);
		}

		/// @deprecated Use  the semantic calls instead 
		[Obsolete]
		public virtual IMxGridCell getCell(int x, int y)
		{
			return Matrix.getCell(x, y);
		}

		public virtual string toString(ITableDesignMatrix.TdSpecialGridMode mode, int maxRows, int offset)
		{
			// The null check has to come first, because getMatrixState reads Matrix and cannot
			// answer for a null matrix.
			if (Matrix == null)
			{
				return "null";
			}
			// An uninitialized matrix is described by its state name alone instead of a grid.
			if (getMatrixState().Equals(MatrixState.UNINITIALIZED))
			{
				return getMatrixState().ToString();
			}
			try
			{
				// The writer is handed this wrapper rather than the raw matrix, so the grid text
				// comes from the table design view. An IOException from the writer is returned as
				// its text instead of being thrown.
				return TdMxGridMatrixModifiableWriter.getWriter(this, mode, maxRows, offset).getGrid();
			}
			catch (IOException e)
			{
				return e.ToString();
			}
		}

		/// @deprecated Use  the semantic calls instead 
		[Obsolete]
		public virtual MatrixState getMatrixState()
		{
			return Matrix.getMatrixState();
		}

		public override global::dramevel.ip.bi.bicsmodules.tabledesign.api.address.TableDesignSemanticPoint getPoint(TdPoint point)
		{
			// Forwards to getPoint(int, int), so the TdPoint's coordinates also go through the
			// mapping and the engine bound check.
			return getPoint(point.getX(), point.getY());
		}

		public override string ToString()
		{
			// Default text form: CELL_TEXT_NO_REPEAT mode with 0 for both maxRows and offset, the
			// same values the shorter overloads fill in.
			return toString(ITableDesignMatrix.TdSpecialGridMode.CELL_TEXT_NO_REPEAT, 0, 0);
		}

		public virtual string toString(ITableDesignMatrix.TdSpecialGridMode mode)
		{
			return toString(mode, 0, 0);
		}

		public virtual string toString(ITableDesignMatrix.TdSpecialGridMode mode, int maxRows)
		{
			return toString(mode, maxRows, 0);
		}

		/// @deprecated Use  the semantic calls instead 
		[Obsolete]
		public virtual IMxGridLine getRow(int y)
		{
			return Matrix.getRow(y);
		}

		/// @deprecated 
		[Obsolete]
		public virtual IMxMatrixErrorMsg getErrorMessage()
		{
			// This and the remaining deprecated members forward straight to the current matrix
			// without mapping or checks. The setters change that matrix, so with a retriever-based
			// instance they act on whichever matrix the retriever returns at that moment.
			return Matrix.getErrorMessage();
		}

		/// @deprecated 
		[Obsolete]
		public virtual void setErrorMessage(IMxMatrixErrorMsg errorMessage)
		{
			Matrix.setErrorMessage(errorMessage);
		}


		/// @deprecated 
		[Obsolete]
		public virtual MatrixState initMatrix()
		{
			return Matrix.initMatrix();
		}

		/// @deprecated 
		[Obsolete]
		public virtual GenericClientType getMatrixClient()
		{
			return Matrix.getMatrixClient();
		}

		/// @deprecated 
		[Obsolete]
		public virtual int getWidth()
		{
			return Matrix.getWidth();
		}

		/// @deprecated 
		[Obsolete]
		public virtual int getHeight()
		{
			return Matrix.getHeight();
		}

		/// @deprecated 
		[Obsolete]
		public virtual int getFixedRowsHeight()
		{
			return Matrix.getFixedRowsHeight();
		}

		/// @deprecated 
		[Obsolete]
		public virtual int getFixedColumnsWidth()
		{
			return Matrix.getFixedColumnsWidth();
		}

		/// @deprecated 
		[Obsolete]
		public virtual int[] getVariableRowsOffsets()
		{
			return Matrix.getVariableRowsOffsets();
		}

		/// @deprecated 
		[Obsolete]
		public virtual int[] getVariableColumnsOffsets()
		{
			return Matrix.getVariableColumnsOffsets();
		}


		/// @deprecated 
		[Obsolete]
		public virtual object getPivotCell(int x, int y)
		{
			return Matrix.getPivotCell(x, y);
		}

		/// @deprecated 
		[Obsolete]
		public virtual int[] getPreferredColumnWidths()
		{
			return Matrix.getPreferredColumnWidths();
		}

		/// @deprecated 
		[Obsolete]
		public virtual void setPreferredColumnWidths(int[] columnWidths)
		{
			Matrix.setPreferredColumnWidths(columnWidths);
		}


		/// @deprecated 
		[Obsolete]
		public virtual void setCell(int x, int y, string inputString)
		{
			Matrix.setCell(x, y, inputString);
		}


		/// @deprecated 
		[Obsolete]
		public virtual void setRange(string range)
		{
			Matrix.setRange(range);
		}

		/// @deprecated 
		[Obsolete]
		public virtual string getRange()
		{
			return Matrix.getRange();
		}


		/// @deprecated 
		[Obsolete]
		public virtual bool hasFixedColumnExtend()
		{
			return Matrix.hasFixedColumnExtend();
		}

		/// @deprecated 
		[Obsolete]
		public virtual bool hasFixedRowExtend()
		{
			return Matrix.hasFixedRowExtend();
		}

		/// @deprecated 
		[Obsolete]
		public virtual IMxGridMatrix getOrigin()
		{
			return Matrix.getOrigin();
		}

		/// <summary>
		/// The explicit interface members below pick the overload each interface expects. This cast
		/// holds because getPoint(int, int) only creates TableDesignPoint objects, and a null
		/// result passes through the cast as null.
		/// </summary>
		ITableDesignPoint ITableDesignMatrix.getPoint(int a, int b)
		{
			return (TableDesignPoint)getPoint(a, b);
		}

		ITableDesignPoint ITableDesignMatrix.getPointWithPresentation(int a, int b)
		{
			// Returns the TableDesignPoint directly, since getPointWithPresentation already has
			// that type.
			return getPointWithPresentation(a, b);
		}

		ITableDesignLine ITableDesignMatrix.getLine(TdAxis a, int b)
		{
			// getLine(TdAxis, int) only creates TableDesignLine objects, so the cast holds, and a
			// null result is returned unchanged.
			return (TableDesignLine)getLine(a, b);
		}

		ITableDesignSemanticPointModifiable ITableDesignAddressManager.getPoint(int a, int b)
		{
			// Resolves to the override in this class, so address manager callers also get the
			// mapped and bound-checked point.
			return getPoint(a, b);
		}

		ITableDesignSemanticPointModifiable ITableDesignAddressManager.getPoint(int a, int b, bool c)
		{
			// This overload and the other interface members with no matching method declared in
			// this class resolve to the inherited TableDesignAddressManager members.
			return getPoint(a, b, c);
		}

		ITableDesignSemanticPoint ITableDesignAddressManager.getPoint(IQvCharacteristic a)
		{
			return getPoint(a);
		}

		ITableDesignSemanticPoint ITableDesignAddressManager.getPoint(IQvCharacteristicMember a)
		{
			return getPoint(a);
		}

		ITableDesignOperationAddLine ITableDesignAddressManager.addHeaderLine(TdAxis a, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition b)
		{
			return addHeaderLine(a, b);
		}

		ITableDesignOperationAddLine ITableDesignAddressManager.addHeaderLine(TdAxis a)
		{
			return addHeaderLine(a);
		}

		ITableDesignOperationPoint ITableDesignAddressManager.createHeaderLineStyleRange(ITableDesignOperationAddLine a, TdSeperatedArea b, ITdCellStyle c)
		{
			return createHeaderLineStyleRange(a, b, c);
		}

		ITableDesignSemanticDataCell ITableDesignAddressManager.getDataCell(ITableDesignOperationAddLine a, ITableDesignOperationAddLine b, IQvCharacteristicMember[] c)
		{
			// Passes the two header lines and the member array on unchanged to the inherited data
			// cell lookup.
			return getDataCell(a, b, c);
		}

		ITableDesignSemanticDataCell ITableDesignAddressManager.getDataCell(IQvCharacteristicMember[] a)
		{
			return getDataCell(a);
		}

		ITableDesignSemanticDataCell ITableDesignAddressManager.getDataCell(ITableDesignOperationAddLine a, IQvCharacteristicMember[] b)
		{
			return getDataCell(a, b);
		}

		ITableDesignSemanticDataCell ITableDesignAddressManager.getDataCell(TableDesignSemanticDataCellType a, List b)
		{
			return getDataCell(a, b);
		}

		ITableDesignSemanticLineModifiable ITableDesignAddressManager.getLine(TdAxis a, int b)
		{
			// Reaches the getLine override in this class, so the engine range check applies here
			// as well.
			return getLine(a, b);
		}

		ITableDesignSemanticLine ITableDesignAddressManager.getLine(IQvCharacteristic a)
		{
			return getLine(a);
		}

		ITableDesignSemanticLine ITableDesignAddressManager.getLine(IQvCharacteristicMember a)
		{
			return getLine(a);
		}

		ITableDesignSemanticLine ITableDesignAddressManager.getTupleCombination(IQvCharacteristicMember[] a)
		{
			return getTupleCombination(a);
		}

		ITableDesignSemanticLine ITableDesignAddressManager.createTupleCombination(TableDesignSemanticTupleType a, Collection b)
		{
			return createTupleCombination(a, b);
		}
	}

}

namespace dramevel.ip.bi.@base.application.display.matrix.impl
{
	using MethodImpl = System.Runtime.CompilerServices.MethodImplAttribute;
	using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;
	using Exception = System.Exception;
	using IAttributeClipping = dramevel.ip.bi.@base.application.display.attributes.IAttributeClipping;
	using GenericClientType = dramevel.ip.bi.@base.application.display.attributes.GenericClientType;
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using Throwable = java.lang.Throwable;
	using IllegalArgumentException = java.lang.IllegalArgumentException;

	/// <summary>
	/// MxGridVirtualClipping reduces matrix display area to store grid data with positions
	/// to scroll in vertical and horizontal direction. Current grid data structure is not
	/// directly modified by this service.
	/// 
	/// The matrix representation must be properly initialized by invoking
	/// initMatrix() (done by the matrix builder). Otherwise, correct
	/// matrix cannot be obtained.
	/// </summary>
	[ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.display.attributes.IAttributeClipping" })]
	public class MxGridVirtualClipping : MxGridMatrix, IAttributeClipping
	{
		// A value of -2 in the clip fields means "not yet computed". A value of -1 in the max
		// fields means "no limit".
		private int m_verticalPosition = 0;
		private int m_maxHeight = -1;
		private int m_horizontalPosition = 0;
		private int m_maxWidth = -1;
		private int m_clipHeight = -2;
		private int m_clipWidth = -2;
		// This flag switches the paging rule that getRowCount and getColumnCount use once the
		// window runs past the end of the grid.
		private bool allowReducedPagingRequest = false;

		public MxGridVirtualClipping(string description, IMxGridMatrix origin) : base(description, origin)
		{

		}

		/// <seealso cref= dramevel.ip.bi.base.application.display.attributes.IAttributeClipping#setHorizontalPosition(int) </seealso>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setHorizontalPosition(int horizontalPosition)
		{
			if (horizontalPosition < 0)
			{
				throw Throwable.__unmap(new IllegalArgumentException("Assertion: horizontalPosition < 0"));
			}
			this.m_horizontalPosition = horizontalPosition;
		}

		/// <seealso cref= dramevel.ip.bi.base.application.display.attributes.IAttributeClipping#setMaxVisibleScrollableColumns(int) </seealso>
		public virtual void setMaxVisibleScrollableColumns(int maxWidth)
		{
			this.m_maxWidth = maxWidth;
		}

		/// <seealso cref= dramevel.ip.bi.base.application.display.attributes.IAttributeClipping#setVerticalPosition(int) </seealso>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setVerticalPosition(int verticalPosition)
		{
			if (verticalPosition < 0)
			{
				throw Throwable.__unmap(new IllegalArgumentException("Assertion: verticalPosition < 0"));
			}
			this.m_verticalPosition = verticalPosition;
		}

		/// <seealso cref= dramevel.ip.bi.base.application.display.attributes.IAttributeClipping#setMaxVisibleScrollableRows(int) </seealso>
		public virtual void setMaxVisibleScrollableRows(int maxHeight)
		{
			this.m_maxHeight = maxHeight;
		}

		/// <seealso cref= dramevel.ip.bi.base.application.display.matrix.impl.MxGridMatrix#getRowCount() </seealso>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getRowCount()
		{
			if (m_clipHeight == -2)
			{ // lazy initialization
				int rowCount = base.getRowCount();
				int fixedRowsCount = base.getFixedRowsCount();
				int scrollRowCount = rowCount - fixedRowsCount;
				// normalize height
				int height;
				if (m_maxHeight == -1)
				{ // no constraints - take all row counts from position
					// Example: 100 rows with 2 fixed gives 98 scrollable rows. At position 10 the
					// height is 88.
					height = scrollRowCount - m_verticalPosition;
				}
				else
				{ // constrain row count
					// Example: a limit of 20 on 98 scrollable rows gives 20. A limit of 120 gives
					// 98.
					height = m_maxHeight;
					if (height > scrollRowCount)
					{
						height = scrollRowCount;
					}
				}
				// don't allow to scroll into negative direction after having set the rows count to the max possible value
				if (height < 0)
				{
					height = 0;
				}

				// normalize scroll y-position on completed height
				int verticalPosition2 = m_verticalPosition + m_maxHeight;
				// In the default mode the position is pulled back so that a full window fits
				// before the end.
				if (!isAllowReducedPagingRequest())
				{
					if (verticalPosition2 > scrollRowCount)
					{ // matrix will be expanded into scrollable area
						// Example: 98 scrollable rows and a height of 20 give position 78. A
						// negative result is clamped to 0.
						int normalizedVerticalPosition = scrollRowCount - height;
						if (normalizedVerticalPosition < 0)
						{
							normalizedVerticalPosition = 0;
						}
						setVerticalPosition(normalizedVerticalPosition);
					}
				}
				else
				{
					// In reduced mode the position is reset only when it starts past the last
					// scrollable row.
					if (m_verticalPosition > scrollRowCount)
					{ // vertical scroll position out of the range, reset it to the last page (size of page x number of pages)
						if (verticalPosition2 > scrollRowCount)
						{ // matrix will be expanded into scrollable area
							int normalizedVerticalPosition = scrollRowCount - height;
							if (normalizedVerticalPosition < 0)
							{
								normalizedVerticalPosition = 0;
							}
							setVerticalPosition(normalizedVerticalPosition);
						}
					}
					else
					{
						if (verticalPosition2 > scrollRowCount)
						{
							// Here the position stays and the window is shortened instead.
							// Example: 98 rows at position 90 leaves a height of 8.
							height = scrollRowCount - getVerticalPosition();
						}
					}
				}
				// The stored count includes the fixed header rows, so it is never below the fixed
				// row count.
				m_clipHeight = fixedRowsCount + height;
			}
			return m_clipHeight;
		}

		/// <seealso cref= dramevel.ip.bi.base.application.display.matrix.impl.MxGridMatrix#getColumnCount() </seealso>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getColumnCount()
		{
			// This mirrors getRowCount for columns and is cached in the same way.
			if (m_clipWidth == -2)
			{ // lazy initialization
				int columnCount = base.getColumnCount();
				int fixedColumnsCount = base.getFixedColumnsCount();
				int scrollColumnCount = columnCount - fixedColumnsCount;
				// normalize width
				int width;
				if (m_maxWidth == -1)
				{ // no constraints - take all column counts from position
					width = scrollColumnCount - m_horizontalPosition;
				}
				else
				{ // constrain column count
					width = m_maxWidth;
					if (width > scrollColumnCount)
					{
						width = scrollColumnCount;
					}
				}
				// don't allow to scroll into negative direction after having set the columns count to the max possible value
				if (width < 0)
				{
					width = 0;
				}

				// normalize scroll x-position on completed width
				int horizontalPosition2 = m_horizontalPosition + width;
				if (!isAllowReducedPagingRequest())
				{
					if (horizontalPosition2 > scrollColumnCount)
					{ // matrix will be expanded into scrollable area
						int normalizedHorizontalPosition = scrollColumnCount - width;
						if (normalizedHorizontalPosition < 0)
						{
							normalizedHorizontalPosition = 0;
						}
						setHorizontalPosition(normalizedHorizontalPosition);
					}
				}
				else
				{
					if (m_horizontalPosition > scrollColumnCount)
					{ // horizontal scroll position out of the range, reset it to the last page (size of page x number of pages)
						if (horizontalPosition2 > scrollColumnCount)
						{ // matrix will be expanded into scrollable area
							int normalizedHorizontalPosition = scrollColumnCount - width;
							if (normalizedHorizontalPosition < 0)
							{
								normalizedHorizontalPosition = 0;
							}
							setHorizontalPosition(normalizedHorizontalPosition);
						}
					}
					else
					{
						if (horizontalPosition2 > scrollColumnCount)
						{
							width = scrollColumnCount - getHorizontalPosition();
						}
					}
				}
				// The fixed columns are included, as for rows.
				m_clipWidth = fixedColumnsCount + width;
			}
			return m_clipWidth;
		}

		public virtual bool isAllowReducedPagingRequest()
		{
			return allowReducedPagingRequest;
		}

		public virtual int getVerticalPosition()
		{
			return m_verticalPosition;
		}

		public virtual int getHorizontalPosition()
		{
			return m_horizontalPosition;
		}

		public MxGridVirtualClipping(string description, GenericClientType client) : base(description, client)
		{

		}

		/// <seealso cref= dramevel.ip.bi.base.application.display.matrix.impl.MxGridMatrix#initMatrix() </seealso>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IMxGridMatrix.MatrixState initMatrix()
		{
			// The base grid is built first so the clip sees the current sizes. Resetting to -2
			// forces a recount, which may also move the positions.
			IMxGridMatrix.MatrixState retval = base.initMatrix();
			// force clipping evaluation
			m_clipHeight = -2;
			m_clipWidth = -2;
			getRowCount();
			getColumnCount();
			return retval;
		}

		/// <seealso cref= dramevel.ip.bi.base.application.display.attributes.IAttributeClipping#isRowClipping() </seealso>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isRowClipping()
		{
			// The comparison is with the unclipped origin, so fixed rows count on both sides.
			if (getRowCount() != m_origin.getRowCount())
			{
				return true;
			}
			return false;
		}

		/// <seealso cref= dramevel.ip.bi.base.application.display.attributes.IAttributeClipping#isColumnClipping() </seealso>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isColumnClipping()
		{
			if (getColumnCount() != m_origin.getColumnCount())
			{
				return true;
			}
			return false;
		}

		/// <seealso cref= dramevel.ip.bi.base.application.display.attributes.IAttributeClipping#getScrollColumCount() </seealso>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getScrollColumCount()
		{
			// This is based on the full origin grid, not the clipped window.
			return m_origin.getColumnCount() - m_origin.getFixedColumnsCount();
		}

		/// <seealso cref= dramevel.ip.bi.base.application.display.attributes.IAttributeClipping#getScrollRowCount() </seealso>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getScrollRowCount()
		{
			return m_origin.getRowCount() - m_origin.getFixedRowsCount();
		}

		/// <seealso cref= dramevel.ip.bi.base.application.display.matrix.impl.MxGridMatrix#getCell(int, int) </seealso>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IMxGridCell getCell(int x, int y)
		{
			// get absolute row position
			int ay;
			int isRowStart;
			// Fixed rows keep their index. Scrollable rows are shifted by the position. Example: 2
			// fixed rows at position 10 turn y=2 into row 12.
			if (y < getFixedRowsCount())
			{
				ay = y;
				isRowStart = 0;
			}
			else
			{
				ay = m_verticalPosition + y;
				// The first scrollable row is marked so a cell spanning in from above still gets
				// drawn.
				isRowStart = (getFixedRowsCount() == y) ? 1 : 0;
			}
			// get absolute column position
			int ax, isColumnStart;
			if (x < getFixedColumnsCount())
			{
				ax = x;
				isColumnStart = 0;
			}
			else
			{
				ax = m_horizontalPosition + x;
				isColumnStart = (getFixedColumnsCount() == x) ? 1 : 0;
			}

			// get cell from origin
			IMxGridCell retval = m_origin.getCell(ax, ay);
			// reduce span
			// normalize column span to new visible area
			int span = retval.getColSpan();
			// Example: 10 visible columns and x=8 limit the span to 2.
			int availableSpan = getColumnCount() - x;
			if (span > availableSpan)
			{
				retval.setColSpan(availableSpan);
			}
			// normalize row span to new visible area
			span = retval.getRowSpan();
			availableSpan = getRowCount() - y;
			if (span > availableSpan)
			{
				retval.setRowSpan(availableSpan);
			}
			// start of row is always treated as non-spanning, as first cell of row (i.e. member) has to be rendered
			// consider only available span in new visible area
			if (isColumnStart != 0)
			{
				if (retval.getColSpan() == 1)
				{
					retval.setColSpanState(MxGridSpanState.NOSPAN);
				}
				else
				{
					retval.setColSpanState(MxGridSpanState.START);
				}
			}
			if (isRowStart != 0)
			{
				if (retval.getRowSpan() == 1)
				{
					retval.setRowSpanState(MxGridSpanState.NOSPAN);
				}
				else
				{
					retval.setRowSpanState(MxGridSpanState.START);
				}
			}
			return retval;
		}

		/// <seealso cref= dramevel.ip.bi.base.application.display.matrix.impl.MxGridMatrix#getRow(int) </seealso>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IMxGridLine getRow(int y)
		{
			// This uses the same mapping as getCell, so rows and cells line up.
			if (y < getFixedRowsCount())
			{
				return m_origin.getRow(y);
			}
			else
			{
				return m_origin.getRow(m_verticalPosition + y);
			}
		}

		/// <seealso cref= dramevel.ip.bi.base.application.display.matrix.impl.MxGridMatrix#getColumn(int) </seealso>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IMxGridLine getColumn(int x)
		{
			if (x < getFixedColumnsCount())
			{
				return m_origin.getColumn(x);
			}
			else
			{
				return m_origin.getColumn(m_horizontalPosition + x);
			}
		}

		/// <seealso cref= dramevel.ip.bi.base.application.display.attributes.IAttributeClipping#getMaxVisibleScrollableRows() </seealso>
		public virtual int getMaxVisibleScrollableRows()
		{
			return m_maxHeight;
		}

		/// <seealso cref= dramevel.ip.bi.base.application.display.attributes.IAttributeClipping#getMaxVisibleScrollableColumns() </seealso>
		public virtual int getMaxVisibleScrollableColumns()
		{
			return m_maxWidth;
		}

		public virtual void setAllowReducedPagingRequest(bool allowReducedPagingRequest)
		{
		this.allowReducedPagingRequest = allowReducedPagingRequest;
		}
	}
}

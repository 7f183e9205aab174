/*
 * Shows one quadrant of the grid returned by getMatrix() as a matrix of its own, with local
 * indices shifted into the underlying grid. Section 1 is fixed rows by fixed columns, 2 is fixed
 * rows by the remaining columns, 3 is the remaining rows by fixed columns, and 4 is the remaining
 * rows by the remaining columns. The row and column offsets are set only inside getRowCount and
 * getColumnCount. Those calls must therefore run after initMatrix and before any getCell,
 * getColumn or getRow call.
 */
namespace dramevel.ip.bi.@base.application.display.matrix.impl
{
	using dramevel.ip.bi.@base.application.display.attributes;
	using IKVM.Attributes;
	using System.Runtime.CompilerServices;
	

	public class MxGridSectionClipping : MxGridMatrix
	{
		/// <summary>
		/// The value -1 means the count is not computed yet. It stays -1 if the section is not 1 to
		/// 4.
		/// </summary>
		private int m_rowCount;

		private int m_colCount;

		private int m_section;

		/// <summary>
		/// This is the row shift into the underlying grid. It is written only as a side effect of
		/// getRowCount.
		/// </summary>
		private int m_verticalOffset;

		private int m_horizontalOffset;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 188, 104
		})]
		public MxGridSectionClipping(string description, GenericClientType client) : base(description, client)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			7, 104
		})]
		public MxGridSectionClipping(string description, IMxGridMatrix origin) : base(description, origin)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			12, 103, 103
		})]
		public override IMxGridMatrix.MatrixState initMatrix()
		{
			// Resetting both counts makes the next count call recompute the sizes and offsets from
			// the current underlying grid.
			this.m_rowCount = -1;
			this.m_colCount = -1;
			return base.initMatrix();
		}

		/// <summary>
		/// The cached counts are not cleared here, so a new section takes effect only after
		/// initMatrix runs again.
		/// </summary>
		public virtual void setSection(int section)
		{
			this.m_section = section;
		}

		public virtual int getSection()
		{
			return this.m_section;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			37, 108, 108, 103, 113, 113, 103, 113, 113, 113, 
			120, 113, 113, 216
		})]
		public override int getRowCount()
		{
			// For example, with 10 rows of which 2 are fixed, section 3 gets offset 2 and count 8,
			// while section 1 gets offset 0 and count 2.
			if (this.m_rowCount == -1)
			{
				if (this.m_section == 1)
				{
					this.m_verticalOffset = 0;
					this.m_rowCount = this.getMatrix().getFixedRowsCount();
				}
				else if (this.m_section == 2)
				{
					this.m_verticalOffset = 0;
					this.m_rowCount = this.getMatrix().getFixedRowsCount();
				}
				else if (this.m_section == 3)
				{
					this.m_verticalOffset = this.getMatrix().getFixedRowsCount();
					this.m_rowCount = this.getMatrix().getRowCount() - this.m_verticalOffset;
				}
				else if (this.m_section == 4)
				{
					this.m_verticalOffset = this.getMatrix().getFixedRowsCount();
					this.m_rowCount = this.getMatrix().getRowCount() - this.m_verticalOffset;
				}
			}
			return this.m_rowCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			58, 108, 108, 103, 113, 113, 113, 120, 113, 103, 
			113, 113, 113, 216
		})]
		public override int getColumnCount()
		{
			if (this.m_colCount == -1)
			{
				// With 6 columns of which 1 is fixed, section 2 gets offset 1 and count 5, while
				// section 3 gets offset 0 and count 1.
				if (this.m_section == 1)
				{
					this.m_horizontalOffset = 0;
					this.m_colCount = this.getMatrix().getFixedColumnsCount();
				}
				else if (this.m_section == 2)
				{
					this.m_horizontalOffset = this.getMatrix().getFixedColumnsCount();
					this.m_colCount = this.getMatrix().getColumnCount() - this.m_horizontalOffset;
				}
				else if (this.m_section == 3)
				{
					this.m_horizontalOffset = 0;
					this.m_colCount = this.getMatrix().getFixedColumnsCount();
				}
				else if (this.m_section == 4)
				{
					this.m_horizontalOffset = this.getMatrix().getFixedColumnsCount();
					this.m_colCount = this.getMatrix().getColumnCount() - this.m_horizontalOffset;
				}
			}
			return this.m_colCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			79, 102
		})]
		public override IMxGridCell getCell(int x, int y)
		{
			base.setRunning();
			// Here x is the column and y is the row. With section 4 and offsets of 1 column and 2
			// rows, getCell(0,0) reads cell (1,2) of the base implementation.
			return base.getCell(this.m_horizontalOffset + x, this.m_verticalOffset + y);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(135)]
		public override IMxGridLine getColumn(int x)
		{
			return base.getColumn(this.m_horizontalOffset + x);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(140)]
		public override IMxGridLine getRow(int y)
		{
			return base.getRow(this.m_verticalOffset + y);
		}
	}
}

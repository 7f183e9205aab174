/*
 * Matrix that holds no data of its own and forwards each request to up to three parent sources:
 * one for data cells and one for each axis's tuples. Parents are attached with setParentForData
 * and setParentForAxis, and reset or destroy detaches all three together. init passes the init
 * phase on to whichever parents are set. Most lookups return null, zero or false while their
 * parent is absent. The data counts, however, read the data parent directly, so it must be
 * attached before they, or the inherited index and count helpers, are used.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using IKVM.Attributes;
using java.lang;
using java.util;
using Array = System.Array;
using StringBuilder = System.Text.StringBuilder;
using Console = System.Console;
using Math = System.Math;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix.impl
{
	public class RsMatrixFull : RsDataMatrix, IRsMatrixFull, IRsMatrixData, IRsMatrixAxes
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(16)]
		public RsMatrixFull()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 177, 107, 172, 107, 172, 107, 140 })]
		public override void init(RsAxisInitConstant initPhase)
		{
			// The column parent, then the row parent, then the data parent receive the phase, in
			// that order; absent parents are skipped.
			if (this.m_parentForColumns != null)
			{
				this.m_parentForColumns.init(initPhase);
			}
			if (this.m_parentForRows != null)
			{
				this.m_parentForRows.init(initPhase);
			}
			if (this.m_parentForData != null)
			{
				this.m_parentForData.init(initPhase);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 7, 103, 108, 108 })]
		public virtual void reset()
		{
			// After this, tuple lookups give null, tuple counts give 0 and hasData gives false.
			this.setParentForData(null);
			this.setParentForAxis(Axis.COLUMNS, null);
			this.setParentForAxis(Axis.ROWS, null);
		}
		
		[LineNumberTable(new byte[] { 2, 102 })]
		public virtual void destroy()
		{
			// Destroying only clears the three parent links, exactly as reset does.
			this.reset();
		}
		
		public virtual void setParentForData(IRsMatrixData parent)
		{
			this.m_parentForData = parent;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 19, 107, 103, 101, 167 })]
		public virtual void setParentForAxis(Axis axis, IRsMatrixAxis parent)
		{
			// Any axis other than ROWS, not only COLUMNS, sets the column parent; passing null
			// detaches it.
			if (axis == Axis.ROWS)
			{
				this.m_parentForRows = parent;
			}
			else
			{
				this.m_parentForColumns = parent;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(79)]
		public override int getDataCountColumn()
		{
			// There is no null check here, so the data parent must be attached; the same holds for
			// getDataCountRow.
			return this.m_parentForData.getDataCountColumn();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(84)]
		public override int getDataCountRow()
		{
			return this.m_parentForData.getDataCountRow();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 47, 107, 143 })]
		public virtual RsAxisTuple getColumnTuple(int x)
		{
			// Without a column parent the result is null rather than an exception; getRowTuple
			// behaves the same way for rows.
			if (this.m_parentForColumns != null)
			{
				return this.m_parentForColumns.getTuple(x);
			}
			return null;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 55, 107, 143 })]
		public virtual RsAxisTuple getRowTuple(int y)
		{
			if (this.m_parentForRows != null)
			{
				return this.m_parentForRows.getTuple(y);
			}
			return null;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 39, 107, 144 })]
		public override IRsDataCellInternal getDataCellInternal(int x, int y)
		{
			if (this.m_parentForData != null)
			{
				// The inherited single-index lookup reaches this method after splitting the index
				// into x and y.
				return this.m_parentForData.getDataCellInternal(x, y);
			}
			return null;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 63, 107, 138 })]
		public virtual RsAxisTuple getTuple(Axis axis, int pos)
		{
			// setParentForAxis singles out ROWS, but this method picks the column side only for
			// COLUMNS and uses the row side for every other value.
			if (axis == Axis.COLUMNS)
			{
				return this.getColumnTuple(pos);
			}
			return this.getRowTuple(pos);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 71, 107, 137 })]
		public int getTupleCount(Axis axis)
		{
			// This goes through the overridable count methods, so a subclass's version of those
			// applies here.
			if (axis == Axis.COLUMNS)
			{
				return this.getTupleCountColumn();
			}
			return this.getTupleCountRow();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 79, 107, 142 })]
		public virtual int getTupleCountColumn()
		{
			if (this.m_parentForColumns != null)
			{
				return this.m_parentForColumns.size();
			}
			return 0;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 87, 107, 142 })]
		public virtual int getTupleCountRow()
		{
			if (this.m_parentForRows != null)
			{
				return this.m_parentForRows.size();
			}
			return 0;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 94, 130, 107, 107, 140, 101, 107, 204 })]
		protected internal int getParentTupleCount(Axis axis)
		{
			// Reads the parents' sizes directly, bypassing getTupleCountColumn and
			// getTupleCountRow, so subclass overrides of those do not change this count. An absent
			// parent counts as 0.
			int count = 0;
			if (axis == Axis.COLUMNS)
			{
				if (this.m_parentForColumns != null)
				{
					count = this.m_parentForColumns.size();
				}
			}
			else
			{
				if (this.m_parentForRows != null)
				{
					count = this.m_parentForRows.size();
				}
			}
			return count;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 111, 107, 142 })]
		public override bool hasData()
		{
			// Returns false when no data parent is attached; otherwise the parent decides.
			return this.m_parentForData != null && this.m_parentForData.hasData();
		}
		
		/// <summary>
		/// These are set by the setters above and cleared by reset, and subclasses can read them
		/// directly.
		/// </summary>
		protected internal IRsMatrixAxis m_parentForColumns;
		
		protected internal IRsMatrixAxis m_parentForRows;
		
		protected internal IRsMatrixData m_parentForData;
	}
}

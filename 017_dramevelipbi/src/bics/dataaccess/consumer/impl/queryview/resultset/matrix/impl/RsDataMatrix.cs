/*
 * Base for result-set data matrices that lays cells out in a flat index space over column and row
 * counts supplied by subclasses. A cell at (column, row) maps to index column + row × columnCount.
 * The single-index lookup inverts that mapping and then calls the subclass's two-argument lookup.
 * Iterators over all cells or over a rectangular window are built over this matrix, and the total
 * count is the product of the two dimensions.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells;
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
	
	public abstract class RsDataMatrix : java.lang.Object, IRsMatrixData
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(14)]
		public RsDataMatrix()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(18)]
		public int getIndex(int column, int row)
		{
			// Cells are ordered row by row: with 4 columns, (1, 2) maps to 1 + 2×4 = 9.
			return (column + row * getDataCountColumn());
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 165, 135, 109, 140 })]
		public IRsDataCellInternal getDataCellInternal(int index)
		{
			// This inverts getIndex: with 4 columns, index 9 gives column 9 % 4 = 1 and row 9 / 4
			// = 2. The column count must be nonzero, because integer division by zero throws.
			return this.getDataCellInternal(index % this.getDataCountColumn(), index / this.getDataCountColumn());
		}
		
		[Signature("()Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/datacell" +
			"s/IRsDataCellInternal;>;")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(33)]
		public Iterator getDataCellsIterator()
		{
			// Iteration starts at index 0, the first column of the first row.
			return new RsDataCellIterator(this, 0);
		}
		
		[Signature("(IIII)Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/" +
			"datacells/IRsDataCellInternal;>;")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(38)]
		public Iterator getDataCellsIterator(int startX, int startY, int sizeX, int sizeY)
		{
			// The window's start corner and its size in each direction are passed to the iterator
			// unchanged.
			return new RsDataCellIteratorWindow(this, startX, startY, sizeX, sizeY);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 185, 110 })]
		public int getDataCount()
		{
			// For example, 4 columns and 3 rows give 12 cells.
			int count = this.getDataCountColumn() * this.getDataCountRow();
			return count;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 191, 107, 137 })]
		public int getDataCount(Axis axis)
		{
			int result;
			// Only COLUMNS selects the column count; every other axis value, not just ROWS, yields
			// the row count.
			if (axis == Axis.COLUMNS)
			{
				result = this.getDataCountColumn();
			}
			else
			{
				result = this.getDataCountRow();
			}
			return result;
		}
		
		[HideFromReflection]
		public abstract int getDataCountColumn();
		
		[HideFromReflection]
		public abstract IRsDataCellInternal getDataCellInternal(int p0, int p1);
		
		[HideFromReflection]
		public abstract int getDataCountRow();
		
		[HideFromReflection]
		public abstract void init(RsAxisInitConstant p0);
		
		[HideFromReflection]
		public abstract bool hasData();
	}
}

/*
 * Presents a grid of fixed width and height in which every cell is one reused pivot cell, so no
 * per-cell objects are stored. The constructor captures the cell's style scheme, type and
 * drag-drop object once. getCell resets the cell and reapplies those three settings, so callers
 * always see the captured values. Row and column line objects are created lazily, one per index,
 * and cached in arrays sized by the dimensions. No rows or columns are reported as fixed.
 */
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix;
using IKVM.Attributes;
using java.lang;
using Array = System.Array;
using Console = System.Console;
using Math = System.Math;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix
{
	/// <summary>
	/// Width and height are set once by the constructor and never change; getColumnCount and
	/// getRowCount return them directly.
	/// </summary>
	[ImplementsAttribute(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrix"})]
	public class EmptyMatrix : VirtualMatrix, IVirtualMatrix, IMxGridMatrix, IMxGridDimension
	{
		// The passed cell becomes the single recycled instance. Its style, type and drag-drop
		// object are captured now, so getCell undoes any later changes to them. Both line caches
		// start with all slots null; for example, width 3 and height 2 give three column slots and
		// two row slots.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 24, 142, 103, 103, 136, 104, 109, 109, 141, 109, 108 })]
		public EmptyMatrix(GenericClientType client, string name, int width, int height, IPivotCell cell) : base("Empty Matrix", client)
		{
			this.m_name = name;
			this.m_width = width;
			this.m_height = height;
			this.m_recycleCell = cell;
			this.m_styleScheme = cell.getStyleScheme();
			this.m_cellType = cell.getPivotCellType();
			this.m_cellDragDropObject = cell.getDragDropObject();
			this.m_rowLines = new IVirtualLine[height];
			this.m_columnLines = new IVirtualLine[width];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 41, 107, 113, 113, 145 })]
		public override IMxGridCell getCell(int x, int y)
		{
			// The coordinates are ignored: every call resets and returns the same object, so a
			// caller must finish with one cell before asking for the next.
			this.m_recycleCell.reset();
			this.m_recycleCell.setPivotCellType(this.m_cellType);
			this.m_recycleCell.setStyleScheme(this.m_styleScheme);
			this.m_recycleCell.setDragDropObject(this.m_cellDragDropObject);
			return this.m_recycleCell;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 51, 109, 191, 3 })]
		public override IMxGridLine getColumn(int x)
		{
			// x must lie in 0..width-1, the length of the cache array. The line for x is built on
			// its first request and the same instance is returned afterwards. Its label is the
			// index as text, so column 7 gets "7".
			if (this.m_columnLines[x] == null)
			{
				this.m_columnLines[x] = new VirtualLine(LineType.UNDEFINED, new StringBuilder().append(x).ToString());
			}
			return this.m_columnLines[x];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 60, 109, 191, 3 })]
		public override IMxGridLine getRow(int y)
		{
			// This uses the same lazy caching as getColumn, bounded by height, and labels each
			// line with its row index.
			if (this.m_rowLines[y] == null)
			{
				this.m_rowLines[y] = new VirtualLine(LineType.UNDEFINED, new StringBuilder().append(y).ToString());
			}
			return this.m_rowLines[y];
		}
		
		public override int getFixedColumnsCount()
		{
			return 0;
		}
		
		public override int getFixedRowsCount()
		{
			return 0;
		}
		
		public override int getColumnCount()
		{
			return this.m_width;
		}
		
		public override int getRowCount()
		{
			return this.m_height;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(139)]
		public override string ToString()
		{
			// For name "grid", width 3 and height 2, this yields "grid: Width=3  Height=2".
			return new StringBuilder(String.valueOf(this.m_name)).append(": Width=").append(this.m_width).append("  Height=").append(this.m_height).ToString();
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string m_name;
		

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int m_width;
		

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int m_height;

		
		// This one object is returned for every coordinate, and each getCell call overwrites its
		// state.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IPivotCell m_recycleCell;
		
		// Style captured from the cell at construction and reapplied after each reset.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private GenericSemanticCellStyle m_styleScheme;
		
		// Cell type captured at construction and reapplied by getCell.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private PivotCellType m_cellType;
		
		// Drag-drop object captured at construction and reapplied by getCell.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private object m_cellDragDropObject;
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IVirtualLine[] m_rowLines;
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IVirtualLine[] m_columnLines;
	}
}

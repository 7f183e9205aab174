/*
 * Renders a grid matrix as fixed-width plain text. getGrid(writer) writes four blank lines, the
 * column and row counts, a header row of column numbers, a dashed separator row and one line per
 * matrix row. Each cell is padded or cut to a width and ended with '|'. The parameterless getGrid
 * builds a string writer, fills it through getGrid(writer) and returns the writer's text. The
 * cellWidth field is shared state: getGrid(writer) sets it to 20 before any cell is written, and
 * the cell-based outputCell reads it for every data cell.
 */
using System;

namespace dramevel.ip.bi.@base.application.display.matrix.helper
{
	public class SampleMatrixGrid : java.lang.Object
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {159, 160, 8, 168, 103})]
		public SampleMatrixGrid(dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix matrix)
		{
			// Starting width; any getGrid(writer) call replaces it with 20 before writing cells.
			cellWidth = 30;
			this.matrix = matrix;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {109, 117, 103, 102, 135, 127, 13, 198})]
		[IKVM.Attributes.Throws(new string[] {"java.io.IOException"})]
		public virtual string getGrid()
		{
			// The writer gets its buffer from a factory keyed by this class; getGrid(writer) fills
			// it, flushes it and closes it.
			dramevel.ip.bi.util.writers.BiStringWriter writer = new dramevel.ip.bi.util.writers.BiStringWriter(dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.application.display.matrix.helper.SampleMatrixGrid).TypeHandle)));
			getGrid(writer);
			writer.flush();
			string grid = writer.ToString();
			// A failure while closing is ignored, so the text already taken from the writer is
			// still returned.
			try
			{
				writer.close();
			}
			catch (System.Exception)
			{
			}
			return grid;
		}

		/// <summary>
		/// Sets the width used by the cell-based outputCell and by the header and separator rows;
		/// getGrid(writer) overwrites it with 20 when it starts.
		/// </summary>
		public virtual void setCellWidth(int width)
		{
			cellWidth = width;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {123, 107, 102, 127, 1, 108, 127, 10, 101, 103, 103, 43, 168, 139})]
		[IKVM.Attributes.Throws(new string[] {"java.io.IOException"})]
		private void outputCell(dramevel.ip.bi.util.writers.BiStringWriter writer, string text, int width)
		{
			// One character of the width is kept for the '|' terminator. Example with width 6:
			// text "12" gives padding 3 and writes "12   |"; text "1234567" gives padding -2 and
			// is cut to "12345|". The cut branch needs a width of at least 1.
			int padding = width - java.lang.String.instancehelper_length(text) - 1;
			if (padding == 0)
			{
				writer.write(new java.lang.StringBuilder(java.lang.String.valueOf(text)).append("|").ToString());
				return;
			}
			if (padding < 0)
			{
				writer.write(new java.lang.StringBuilder(java.lang.String.valueOf(java.lang.String.instancehelper_substring(text, 0, width - 1))).append("|").ToString());
				return;
			}
			writer.write(text);
			for (int i = 0; i < padding; i++)
			{
				writer.write(" ");
			}
			writer.write("|");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {66, 103, 102, 166, 135, 112, 117, 118, 122, 182, 103, 103, 54, 232, 70, 112, 102, 127, 1, 108, 127, 15, 101, 103, 103, 43, 168, 171})]
		[IKVM.Attributes.Throws(new string[] {"java.io.IOException"})]
		private void outputCell(dramevel.ip.bi.util.writers.BiStringWriter writer, dramevel.ip.bi.@base.application.display.matrix.IMxGridCell cell)
		{
			// A null cell text is treated as empty. The text is built in order: drill marker
			// first, then one leading space per hierarchy level, then padding to cellWidth.
			string cellText = cell.toPlainText();
			if (cellText == null)
			{
				cellText = "";
			}
			int level = cell.getHierarchyLevel();
			// Leaf cells get no marker; collapsed cells get "+ ", expanded cells "- ", and any
			// other non-leaf state gets none.
			if (cell.getDrillState() != dramevel.ip.bi.@base.application.display.attributes.GenericDrillState.LEAF)
			{
				if (cell.getDrillState().isTypeOf(dramevel.ip.bi.@base.application.display.attributes.GenericDrillState.COLLAPSED))
				{
					cellText = new java.lang.StringBuilder("+ ").append(cellText).ToString();
				}
				else if (cell.getDrillState().isTypeOf(dramevel.ip.bi.@base.application.display.attributes.GenericDrillState.EXPANDED))
				{
					cellText = new java.lang.StringBuilder("- ").append(cellText).ToString();
				}
			}
			// Example: an expanded cell at level 2 with text "A" becomes "  - A", five characters
			// long, which leaves a padding of 14 at cellWidth 20.
			if (level > 0)
			{
				for (int i = 1; i <= level; i++)
				{
					cellText = new java.lang.StringBuilder(" ").append(cellText).ToString();
				}
			}
			// Uses the same fit rule as the width-based overload, but with cellWidth. A text
			// longer than cellWidth - 1 loses its tail, so deep indentation pushes the end of the
			// label out first.
			int padding = cellWidth - java.lang.String.instancehelper_length(cellText) - 1;
			if (padding == 0)
			{
				writer.write(new java.lang.StringBuilder(java.lang.String.valueOf(cellText)).append("|").ToString());
				return;
			}
			if (padding < 0)
			{
				writer.write(new java.lang.StringBuilder(java.lang.String.valueOf(java.lang.String.instancehelper_substring(cellText, 0, cellWidth - 1))).append("|").ToString());
				return;
			}
			writer.write(cellText);
			for (int i = 0; i < padding; i++)
			{
				writer.write(" ");
			}
			writer.write("|");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {"java.io.IOException"})]
		[IKVM.Attributes.LineNumberTable(new byte[] {159, 180, 108, 236, 70, 134, 102, 198, 102, 127, 6, 102, 127, 6, 230, 88, 168, 109, 103, 63, 0, 168, 102, 118, 104, 44, 176, 104, 107, 104, 47, 171, 166, 136, 155, 104, 113, 9, 235, 69, 230, 55, 235, 75, 102, 102})]
		public virtual void getGrid(dramevel.ip.bi.util.writers.BiStringWriter bufferedWriter)
		{
			// Both counts are read once for the loops; the two summary lines query the matrix
			// again.
			int columnCount = matrix.getColumnCount();
			int rowCount = matrix.getRowCount();
			bufferedWriter.newLine();
			bufferedWriter.newLine();
			bufferedWriter.newLine();
			bufferedWriter.newLine();
			bufferedWriter.write(new java.lang.StringBuilder("Number of data columns: ").append(matrix.getColumnCount()).ToString());
			bufferedWriter.newLine();
			bufferedWriter.write(new java.lang.StringBuilder("Number of data rows: ").append(matrix.getRowCount()).ToString());
			bufferedWriter.newLine();
			// Fixes the data columns at 20 characters for the header, separator and data cells;
			// the row-label column is 6 wide.
			setCellWidth(20);
			// Blank corner cell above the row labels: width 6 and empty text give five spaces and
			// '|'.
			outputCell(bufferedWriter, "", 6);
			for (int column = 0; column < columnCount; column++)
			{
				// Column headers are numbered from 1, not 0.
				outputCell(bufferedWriter, new java.lang.StringBuilder(java.lang.String.valueOf(column + 1)).ToString(), cellWidth);
			}
			bufferedWriter.newLine();
			// A run of cellWidth dashes is one character longer than a cell can hold, so
			// outputCell cuts it to 19 dashes plus '|' at width 20.
			dramevel.ip.bi.util.builder.bi.BiStringBuilder separatorBuilder = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.application.display.matrix.helper.SampleMatrixGrid).TypeHandle), cellWidth);
			for (int i = 0; i < cellWidth; i++)
			{
				separatorBuilder.append("-");
			}
			string separator = separatorBuilder.resolveAndRelease();
			// Six plain dashes sit under the row-label column, with no '|' after them.
			bufferedWriter.write("------");
			for (int column = 0; column < columnCount; column++)
			{
				outputCell(bufferedWriter, separator, cellWidth);
			}
			bufferedWriter.newLine();
			for (int row = 0; row < rowCount; row++)
			{
				outputCell(bufferedWriter, new java.lang.StringBuilder().append((row + 1)).ToString(), 6);
				for (int column = 0; column < columnCount; column++)
				{
					// The matrix is addressed column first, then row.
					dramevel.ip.bi.@base.application.display.matrix.IMxGridCell cell = matrix.getCell(column, row);
					outputCell(bufferedWriter, cell);
				}
				bufferedWriter.newLine();
			}
			// The writer passed in is flushed and closed here rather than by the caller.
			bufferedWriter.flush();
			bufferedWriter.close();
		}

		private int cellWidth;
		internal dramevel.ip.bi.@base.application.display.matrix.IMxGridMatrix matrix;
	}
}

/*
 * Renders a TableDesignMatrix as a fixed-width text table, with one subclass per TdSpecialGridMode
 * deciding what each cell shows. getWriter picks the subclass through a lazily built
 * ordinal-to-case table, then sets the row limit and offset. getGrid() creates a string writer and
 * writes a header, the row and column counts, a numbered column header, a dashed border and one
 * line per row, then returns the text. Each row line asks the subclass's getCellText for every
 * shown column, and outputCell pads or cuts each value to its width and ends it with a bar. The
 * text subclasses share decorateTextForHierarchy to mark drill state and indent by level.
 */
using System;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.bicsmodules.tabledesign.api.address.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style;
using dramevel.ip.bi.util.writers;
using StringBuilder = java.lang.StringBuilder;
using List = java.util.List;
using ArrayList = java.util.ArrayList;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.matrix
{
    internal abstract class TdMxGridMatrixModifiableWriter : java.lang.Object
    {
        /// <summary>
        /// Width of each data column, including its trailing bar. The constructor sets 30, but
        /// every render overwrites it with 20 before use, so an earlier setCellWidth call does not
        /// change the output.
        /// </summary>
        private int cellWidth;

        /// <summary>
        /// Maximum number of rows to render. 0 means all rows, and a limit that would run past the
        /// last row is dropped rather than shortened.
        /// </summary>
        private int rowLimit;

        /// <summary>
        /// Index of the first rendered row; a value above the row count is reset to 0 when the grid
        /// is drawn.
        /// </summary>
        private int offset;

        protected internal TableDesignMatrix matrix;

        /// <summary>
        /// Cap on rendered columns, and also the base of the data column width: COL_LIMIT - 10 =
        /// 20.
        /// </summary>
        private const int COL_LIMIT = 30;

        /// <summary>
        /// Title line written before the counts; each subclass constructor supplies it.
        /// </summary>
        private string header;

        protected internal const string EMPTY_TEXT = "";

        /// <summary>
        /// Lazily filled cache that maps a TdSpecialGridMode ordinal to the case number used in
        /// getWriter's switch. Entries left at 0 select the default case.
        /// </summary>
        private static int[] gridModeSwitchTable;

        /// <summary>
        /// Returns the display text for a cell; getGrid passes the column index as x and the row
        /// index as y.
        /// </summary>
        internal abstract string getCellText(TableDesignMatrix matrix, int x, int y);

        internal static int[] getGridModeSwitchTable()
        {
            // The cached table is reused, so the lookups below run only until a table has been
            // stored.
            int[] existing = gridModeSwitchTable;
            if (existing != null)
            {
                return existing;
            }
            int[] table = new int[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignMatrix.TdSpecialGridMode.values().Length];
            // Each constant is looked up in its own try. If one is missing at run time, its
            // NoSuchFieldError is swallowed, its slot stays 0 and the other slots are still
            // filled.
            try
            {
                table[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignMatrix.TdSpecialGridMode.CELL_STYLE.ordinal()] = 3;
            }
            catch (java.lang.NoSuchFieldError)
            {
            }
            try
            {
                table[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignMatrix.TdSpecialGridMode.CELL_TEXT.ordinal()] = 1;
            }
            catch (java.lang.NoSuchFieldError)
            {
            }
            try
            {
                table[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignMatrix.TdSpecialGridMode.CELL_TEXT_NO_REPEAT.ordinal()] = 2;
            }
            catch (java.lang.NoSuchFieldError)
            {
            }
            try
            {
                table[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignMatrix.TdSpecialGridMode.FORMULA.ordinal()] = 5;
            }
            catch (java.lang.NoSuchFieldError)
            {
            }
            try
            {
                table[global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignMatrix.TdSpecialGridMode.IS_VIRTUAL.ordinal()] = 4;
            }
            catch (java.lang.NoSuchFieldError)
            {
            }
            // Stores and returns the table in one step, so later calls take the early return.
            return gridModeSwitchTable = table;
        }

        internal virtual void setRowLimit(int rowLimit)
        {
            // Zero is accepted and means no limit; only negatives are rejected.
            if (rowLimit < 0)
            {
                throw new java.lang.IllegalArgumentException("maxRows parameter cannot be negative");
            }
            this.rowLimit = rowLimit;
        }

        internal virtual void setOffset(int offset)
        {
            // Only negatives are rejected here. An offset past the last row is handled at render
            // time by restarting at row 0.
            if (offset < 0)
            {
                throw new java.lang.IllegalArgumentException("offset parameter cannot be negative");
            }
            this.offset = offset;
        }

        internal virtual void setCellWidth(int cellWidth)
        {
            this.cellWidth = cellWidth;
        }

        private void outputCell(BiStringWriter writer, string text, int width)
        {
            // Null text renders as blank padding.
            if (text == null)
            {
                text = "";
            }
            // One column of the width is kept for the closing bar. With width 6, "12" gets 3
            // spaces and becomes "12   |", "12345" fits exactly as "12345|", and "1234567" is cut
            // to "12345|".
            int missingWidth = width - text.Length - 1;
            if (missingWidth == 0)
            {
                writer.write(new StringBuilder().append(text).append("|").ToString());
            }
            else if (missingWidth < 0)
            {
                writer.write(new StringBuilder().append(text.Substring(0, width - 1)).append("|").ToString());
            }
            else
            {
                writer.write(text);
                for (int i = 0; i < missingWidth; i++)
                {
                    writer.write(" ");
                }
                writer.write("|");
            }
        }

        private void getGrid(BiStringWriter writer)
        {
            int columns = matrix.getColumnCount();
            int rows = matrix.getRowCount();
            // Resets an offset past the end so the grid shows rows from the top instead of
            // nothing.
            if (offset > rows)
            {
                offset = 0;
            }
            // rows becomes the exclusive end of the rendered range. With 100 rows, offset 10 and
            // limit 20, the end is 30 and rows 10 to 29 are shown. With offset 90 and limit 20,
            // the end would be 110, so the limit is dropped and rows 90 to 99 are shown.
            if ((rowLimit != 0) && (offset + rowLimit <= rows))
            {
                rows = offset + rowLimit;
            }
            writer.newLine();
            writer.newLine();
            writer.write(header);
            writer.newLine();
            // The counts report the whole matrix, not the rendered slice.
            writer.write(new StringBuilder().append("Number of data columns: ").append(matrix.getColumnCount()).ToString());
            writer.newLine();
            writer.write(new StringBuilder().append("Number of data rows: ").append(matrix.getRowCount()).ToString());
            writer.newLine();
            // The range line appears only when rows are skipped at the start or cut off at the
            // end.
            if ((offset > 0) || (rows < matrix.getRowCount()))
            {
                writer.write(new StringBuilder().append("Displaying rows from ").append(offset).append(" to ")
                    .append(rows)
                    .ToString());
                writer.newLine();
                writer.newLine();
            }
            // Columns beyond COL_LIMIT are not drawn.
            if (COL_LIMIT < columns)
            {
                columns = COL_LIMIT;
                writer.newLine();
                writer.write("Displaying columns from 0 to 30");
                writer.newLine();
            }
            // Fixes the data column width at 20, replacing the constructor value and any earlier
            // setCellWidth.
            setCellWidth(COL_LIMIT - 10);
            // A blank 6-wide cell sits above the row number column so that the column indices line
            // up with the data cells.
            outputCell(writer, "", 6);
            for (int i = 0; i < columns; i++)
            {
                outputCell(writer, new StringBuilder().append(i).ToString(), cellWidth);
            }
            writer.newLine();
            // Builds a run of cellWidth dashes. outputCell later cuts it to cellWidth - 1 and adds
            // the bar, so the border matches the data cells.
            dramevel.ip.bi.util.builder.bi.BiStringBuilder builder = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.application.display.matrix.helper.SampleMatrixGrid).TypeHandle), cellWidth);
            for (int j = 0; j < cellWidth; j++)
            {
                builder.append("-");
            }
            string border = builder.resolveAndRelease();
            // Six dashes span the row number column; this part of the border line has no bar.
            writer.write("------");
            for (int k = 0; k < columns; k++)
            {
                outputCell(writer, border, cellWidth);
            }
            writer.newLine();
            // Each row starts with its absolute index in a 6-wide cell, followed by the subclass
            // text for every rendered column.
            for (int l = offset; l < rows; l++)
            {
                outputCell(writer, new StringBuilder().append(l).ToString(), 6);
                for (int m = 0; m < columns; m++)
                {
                    outputCell(writer, getCellText(matrix, m, l), cellWidth);
                }
                writer.newLine();
            }
            // The writer is flushed and closed here, once the whole grid is written.
            writer.flush();
            writer.close();
        }

        protected internal TdMxGridMatrixModifiableWriter(TableDesignMatrix matrix, string header) : base()
        {
            // Column width starts at COL_LIMIT, but getGrid sets it to 20 before drawing. rowLimit
            // 0 and offset 0 render every row from the top.
            cellWidth = COL_LIMIT;
            rowLimit = 0;
            this.offset = 0;
            this.matrix = matrix;
            this.header = header;
        }

        public static TdMxGridMatrixModifiableWriter getWriter(TableDesignMatrix matrix, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignMatrix.TdSpecialGridMode mode, int rowLimit, int offset)
        {
            TdMxGridMatrixModifiableWriter writer;
            // The cases follow the numbers stored in the switch table: 1 plain text, 2 text
            // without span repeats, 3 style names, 5 formulas. Case 4 and any unmapped mode use
            // the no-repeat writer.
            switch (getGridModeSwitchTable()[mode.ordinal()])
            {
            case 1:
                writer = new GridWriterText(matrix);
                break;
            case 2:
                writer = new GridWriterTextNoRepeat(matrix);
                break;
            case 3:
                writer = new GridWriterStyle(matrix);
                break;
            case 5:
                writer = new GridFormula(matrix);
                break;
            case 4:
            default:
                writer = new GridWriterTextNoRepeat(matrix);
                break;
            }
            // Both setters throw IllegalArgumentException for negative values, after the writer is
            // already built.
            writer.setRowLimit(rowLimit);
            writer.setOffset(offset);
            return writer;
        }

        internal virtual string getGrid()
        {
            // A new writer is created on each call, so each render starts from its own buffer.
            BiStringWriter writer = new BiStringWriter(dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.application.display.matrix.helper.SampleMatrixGrid).TypeHandle)));
            getGrid(writer);
            writer.flush();
            // The text is read after flushing so that buffered output is included.
            string tableString = writer.ToString();
            writer.close();
            return tableString;
        }

        protected internal static string decorateTextForHierarchy(dramevel.ip.bi.@base.application.display.matrix.IMxGridCell cell, string text)
        {
            // Null text stays null, so callers can map it to their own placeholder.
            if (text == null)
            {
                return text;
            }
            int hierarchyLevel = cell.getHierarchyLevel();
            // Leaf cells get no drill marker. Collapsed cells get "+ " and expanded ones "- ";
            // other non-leaf states get none.
            if (cell.getDrillState() != dramevel.ip.bi.@base.application.display.attributes.GenericDrillState.LEAF)
            {
                if (cell.getDrillState().isTypeOf(dramevel.ip.bi.@base.application.display.attributes.GenericDrillState.COLLAPSED))
                {
                    text = new StringBuilder().append("+ ").append(text).ToString();
                }
                else if (cell.getDrillState().isTypeOf(dramevel.ip.bi.@base.application.display.attributes.GenericDrillState.EXPANDED))
                {
                    text = new StringBuilder().append("- ").append(text).ToString();
                }
            }
            if (hierarchyLevel > 0)
            {
                // One leading space per level is added in front of the marker. For example, level
                // 2, collapsed, "Q1" becomes "  + Q1".
                for (int j = 1; j <= hierarchyLevel; j++)
                {
                    text = new StringBuilder().append(" ").append(text).ToString();
                }
            }
            return text;
        }

        internal sealed class GridFormula : TdMxGridMatrixModifiableWriter
        {
            private const string HEADER = "Cell Style Grid:";

            internal GridFormula(TableDesignMatrix matrix) : base(matrix, "Cell Style Grid:")
            {
            }

            internal static string getCellTextStatic(TableDesignMatrix matrix, int x, int y)
            {
                // A modified formula shows its formula string, with each variable replaced by its
                // result text. A modified property holding a null formula shows "NaN". Unmodified
                // points fall back to the no-repeat text, including its span blanking and
                // hierarchy marks.
                TableDesignPoint point = (TableDesignPoint)matrix.getPoint(x, y);
                if (point.getFormulaProperties().isModified())
                {
                    ITableDesignFormula formula = (ITableDesignFormula)point.getFormulaProperties().getValue();
                    if (formula == null)
                    {
                        return "NaN";
                    }
                    string formulaText = formula.getFormulaStringWithVariables(getPointPresentation(formula.getVariableResults()));
                    return formulaText;
                }
                return GridWriterTextNoRepeat.getCellTextStatic(matrix, x, y);
            }

            public static List getPointPresentation(List results)
            {
                // Converts each variable result to its ToString in list order; an empty list gives
                // an empty list.
                ArrayList presentations = new ArrayList();
                java.util.Iterator it = results.iterator();
                while (it.hasNext())
                {
                    ITableDesignFormulaVariableResult result = (ITableDesignFormulaVariableResult)it.next();
                    presentations.add(result.ToString());
                }
                return presentations;
            }

            internal override string getCellText(TableDesignMatrix matrix, int x, int y)
            {
                string cellText = getCellTextStatic(matrix, x, y);
                // A null result becomes "NaN" rather than a blank cell.
                if (cellText == null)
                {
                    return "NaN";
                }
                return cellText;
            }
        }

        internal sealed class GridWriterText : TdMxGridMatrixModifiableWriter
        {
            private const string HEADER = "Cell Content Grid With No Repeat Within Spans:";

            internal GridWriterText(TableDesignMatrix matrix) : base(matrix, "Cell Content Grid With No Repeat Within Spans:")
            {
            }

            internal static string getCellTextStatic(TableDesignMatrix matrix, int x, int y)
            {
                // Shows the override text when the text property is modified, otherwise the base
                // cell's plain text, then adds the drill marker and indent. Unlike the no-repeat
                // variant, it neither blanks spanned cells nor reads formulas.
                TableDesignPoint point = (TableDesignPoint)matrix.getPoint(x, y);
                dramevel.ip.bi.@base.application.display.matrix.IMxGridCell baseCell = point.getBaseCell();
                string cellText;
                if (point.getTextProperties().isModified())
                {
                    cellText = (string)point.getTextProperties().getValue();
                }
                else
                {
                    cellText = point.getBaseCell().toPlainText();
                }
                return decorateTextForHierarchy(baseCell, cellText);
            }

            internal override string getCellText(TableDesignMatrix matrix, int x, int y)
            {
                return getCellTextStatic(matrix, x, y);
            }
        }

        internal sealed class GridWriterTextNoRepeat : TdMxGridMatrixModifiableWriter
        {
            private const string HEADER = "Cell Content Grid With No Repeat Within Spans:";

            internal GridWriterTextNoRepeat(TableDesignMatrix matrix) : base(matrix, "Cell Content Grid With No Repeat Within Spans:")
            {
            }

            internal static string getCellTextStatic(TableDesignMatrix matrix, int x, int y)
            {
                // Checks run in this order: non-modifiable cells return the plain base text
                // without hierarchy decoration, span continuation cells are blanked, and then a
                // modified formula wins over modified text, which wins over the base text.
                dramevel.ip.bi.@base.application.display.matrix.IMxGridCell baseCell = matrix.getCell(x, y);
                if (!matrix.isModifiablePoint(x, y))
                {
                    return baseCell.toPlainText();
                }
                TableDesignPoint point = (TableDesignPoint)matrix.getPoint(x, y);
                // A missing point at a modifiable position yields a visible marker string instead
                // of failing.
                if (point == null)
                {
                    return "TD ERROR - FIX ME";
                }
                // Unless the point ignores spans, only the first cell of a row or column span
                // shows text. Middle and end cells render empty, so a spanned value is not
                // repeated.
                if (!point.ignoreSpan())
                {
                    if (baseCell.getRowSpanState().Equals(MxGridSpanState.MIDDLE) || baseCell.getRowSpanState().Equals(MxGridSpanState.END)
                        || baseCell.getColSpanState().Equals(MxGridSpanState.MIDDLE) || baseCell.getColSpanState().Equals(MxGridSpanState.END))
                    {
                        return "";
                    }
                }
                string cellText;
                if (point.getFormulaProperties().isModified())
                {
                    ITableDesignFormula formula = (ITableDesignFormula)point.getFormulaProperties().getValue();
                    if (formula == null || !formula.isResolvable())
                    {
                        cellText = "NaN";
                    }
                    else if (matrix.getTableDesignManager().getFormulaManager().getParserFactory() == null)
                    {
                        List results = formula.getVariableResults();
                        string resultsResolved = "[";
                        java.util.Iterator it = results.iterator();
                        while (it.hasNext())
                        {
                            ITableDesignFormulaVariableResult result = (ITableDesignFormulaVariableResult)it.next();
                            if (resultsResolved.Length > 1)
                            {
                                resultsResolved = new StringBuilder().append(resultsResolved).append(", ").ToString();
                            }
                            resultsResolved = new StringBuilder().append(resultsResolved).append(result.getPointLocations().ToString()).ToString();
                        }
                        cellText = new StringBuilder().append(resultsResolved).append("]").ToString();
                    }
                    else
                    {
                        // With a parser available, the computed result is shown, or "NaN" if there
                        // is none.
                        string resultText = formula.getResultAsString();
                        if (resultText == null)
                        {
                            cellText = "NaN";
                        }
                        else
                        {
                            cellText = resultText;
                        }
                    }
                }
                else if (point.getTextProperties().isModified())
                {
                    cellText = (string)point.getTextProperties().getValue();
                }
                else
                {
                    cellText = point.getBaseCell().toPlainText();
                }
                return decorateTextForHierarchy(baseCell, cellText);
            }

            internal override string getCellText(TableDesignMatrix matrix, int x, int y)
            {
                return getCellTextStatic(matrix, x, y);
            }
        }

        internal sealed class GridWriterStyle : TdMxGridMatrixModifiableWriter
        {
            private const string HEADER = "Cell Style Grid:";

            internal GridWriterStyle(TableDesignMatrix matrix) : base(matrix, "Cell Style Grid:")
            {
            }

            internal static string getCellTextStatic(TableDesignMatrix matrix, int x, int y)
            {
                // Shows the name of the style id when the style property is modified; unmodified
                // cells are blank.
                TableDesignPoint point = (TableDesignPoint)matrix.getPoint(x, y);
                if (point.getStyleProperties().isModified())
                {
                    return ((ITdCellStyle)point.getStyleProperties().getValue()).getStyleId().getName();
                }
                return "";
            }

            internal override string getCellText(TableDesignMatrix matrix, int x, int y)
            {
                return getCellTextStatic(matrix, x, y);
            }
        }
    }
}

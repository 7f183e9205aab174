// Stand-in office host: a rectangle of cells of a worksheet. The values are kept as given; nothing is calculated.
using System;
using System.Collections.Generic;
using System.Linq;

namespace OfficeHost.Excel
{
    public class Range : HostItem
    {
        private readonly Worksheet _sheet;

        internal Range(Worksheet sheet, int row, int column, int rows, int columns) : base(typeof(Microsoft.Office.Interop.Excel.Range))
        {
            _sheet = sheet;
            Row = row;
            Column = column;
            RowCount = rows;
            ColumnCount = columns;
        }

        /// <summary>The first row and column, from 1.</summary>
        public int Row { get; }

        public int Column { get; }

        internal int RowCount { get; }

        internal int ColumnCount { get; }

        public int Count => _countedBy == "Rows" ? RowCount : _countedBy == "Columns" ? ColumnCount : RowCount * ColumnCount;

        /// <summary>The same cells, counted by row or by column.</summary>
        public Range Rows => new Range(_sheet, Row, Column, RowCount, ColumnCount) { _countedBy = "Rows" };

        public Range Columns => new Range(_sheet, Row, Column, RowCount, ColumnCount) { _countedBy = "Columns" };

        private string _countedBy;

        public Worksheet Worksheet => _sheet;

        public Application Application => _sheet.Parent.Application;

        public Range Cells => this;

        public object get_Value2() => get_Value(null);

        public void set_Value2(object value) => set_Value(null, value);

        /// <summary>A cell's value as text; nothing is formatted.</summary>
        public string Text => Convert.ToString(get_Value(null), System.Globalization.CultureInfo.CurrentCulture);

        /// <summary>The cell at a row and column counted from this range's first cell, from 1.</summary>
        public Range get_Value(object row, object column) => get_Item(row, column);

        public Range get_Offset(object rowOffset, object columnOffset) =>
            new Range(_sheet, Row + Convert.ToInt32(rowOffset), Column + Convert.ToInt32(columnOffset), RowCount, ColumnCount);

        /// <summary>An address such as "A1:C3", relative to the sheet, or absolute ("$A$1") unless told otherwise.</summary>
        public string get_Address(object rowAbsolute, object columnAbsolute, object referenceStyle, object external, object relativeTo)
        {
            bool absoluteRow = !(rowAbsolute is bool r) || r;
            bool absoluteColumn = !(columnAbsolute is bool c) || c;
            string Cell(int row, int column) => (absoluteColumn ? "$" : "") + ColumnName(column) + (absoluteRow ? "$" : "") + row;
            string first = Cell(Row, Column);
            return Count == 1 ? first : first + ":" + Cell(Row + RowCount - 1, Column + ColumnCount - 1);
        }

        /// <summary>The cells of an address relative to this range's first cell, or from one cell to another.</summary>
        public Range get_Range(object cell1, object cell2)
        {
            var range = _sheet.get_Range(cell1, cell2);
            return cell1 is Range ? range : new Range(_sheet, range.Row + Row - 1, range.Column + Column - 1, range.RowCount, range.ColumnCount);
        }

        public void ClearContents() => set_Value(null, null);

        /// <summary>Clears the values, the formats and the merging of the cells.</summary>
        public void Clear()
        {
            ClearContents();
            ClearFormats();
        }

        public void ClearFormats()
        {
            UnMerge();
            foreach (var key in _sheet.Formats.Keys.Where(k => Holds(k.Cell.Row, k.Cell.Column)).ToList())
            {
                _sheet.Formats.Remove(key);
            }
        }

        /// <summary>Selects the cells, on the active sheet only, as the program does.</summary>
        public void Select()
        {
            if (Application.ActiveSheet != _sheet)
            {
                throw new System.Runtime.InteropServices.COMException("Select method of Range class failed");
            }
            _sheet.Selection = new Range(_sheet, Row, Column, RowCount, ColumnCount);
        }

        /// <summary>True where all the cells are merged, false where none is, DBNull where some are.</summary>
        public object MergeCells
        {
            get
            {
                long merged = _sheet.MergedAreas.Sum(a => (long)Overlap(a.Row, a.RowCount, Row, RowCount) * Overlap(a.Column, a.ColumnCount, Column, ColumnCount));
                return merged == 0 ? false : merged == (long)RowCount * ColumnCount ? (object)true : DBNull.Value;
            }
        }

        /// <summary>
        /// Merges the cells into one, or each row of them across; the merged areas they touch are undone
        /// first, and each new area keeps only the value of its first cell.
        /// </summary>
        public void Merge(object across)
        {
            UnMerge();
            bool byRow = across is bool b && b;
            for (int row = Row; row < Row + RowCount; row += byRow ? 1 : RowCount)
            {
                var area = new Range(_sheet, row, Column, byRow ? 1 : RowCount, ColumnCount);
                if (area.RowCount * area.ColumnCount > 1)
                {
                    object first = new Range(_sheet, row, Column, 1, 1).get_Value(null);
                    area.set_Value(null, null);
                    new Range(_sheet, row, Column, 1, 1).set_Value(null, first);
                    _sheet.MergedAreas.Add(area);
                }
            }
        }

        /// <summary>Undoes every merged area that the cells touch.</summary>
        public void UnMerge() =>
            _sheet.MergedAreas.RemoveAll(a => Overlap(a.Row, a.RowCount, Row, RowCount) > 0 && Overlap(a.Column, a.ColumnCount, Column, ColumnCount) > 0);

        private static int Overlap(int first, int count, int otherFirst, int otherCount) =>
            Math.Max(0, Math.Min(first + count, otherFirst + otherCount) - Math.Max(first, otherFirst));

        public RangeFont Font => new RangeFont(this);

        public object NumberFormat { get => new CellFormat(this, "NumberFormat").Value; set => new CellFormat(this, "NumberFormat").Value = value; }

        public object HorizontalAlignment { get => new CellFormat(this, "HorizontalAlignment").Value; set => new CellFormat(this, "HorizontalAlignment").Value = value; }

        public object VerticalAlignment { get => new CellFormat(this, "VerticalAlignment").Value; set => new CellFormat(this, "VerticalAlignment").Value = value; }

        public object WrapText { get => new CellFormat(this, "WrapText").Value; set => new CellFormat(this, "WrapText").Value = value; }

        /// <summary>The cells' common style, or null where they differ; a style or a style's name is set.</summary>
        public object Style
        {
            get
            {
                object name = new CellFormat(this, "Style").Value ?? (CellKeys().All(c => !_sheet.Formats.ContainsKey((c, "Style"))) ? "Normal" : null);
                return name == null ? null : _sheet.Parent.Styles.get_Item(name);
            }
            set => new CellFormat(this, "Style").Value = value is Style style ? style.Name : value;
        }

        /// <summary>The cells of the range, by row and column from 1; a whole sheet's are its cells that hold something.</summary>
        internal IEnumerable<(int Row, int Column)> CellKeys() =>
            Count > 65536
                ? _sheet.Values.Keys.Concat(_sheet.Formats.Keys.Select(k => k.Cell)).Distinct().Where(c => Holds(c.Row, c.Column))
                : Enumerable.Range(Row, RowCount).SelectMany(r => Enumerable.Range(Column, ColumnCount).Select(c => (r, c)));

        /// <summary>One format setting of the cells that has no object of its own.</summary>
        private class CellFormat : RangeFormat
        {
            private readonly string _setting;

            internal CellFormat(Range range, string setting) : base(typeof(object), range, "")
            {
                _setting = setting;
            }

            internal object Value { get => Get(_setting); set => Set(_setting, value); }
        }

        private static string ColumnName(int column)
        {
            string name = "";
            for (; column > 0; column = (column - 1) / 26)
            {
                name = (char)('A' + (column - 1) % 26) + name;
            }
            return name;
        }

        /// <summary>A cell's value, or for more cells an array by row and column, both from 1.</summary>
        public object get_Value(object valueType)
        {
            if (Count == 1)
            {
                return _sheet.Values.TryGetValue((Row, Column), out object value) ? value : null;
            }
            var values = Array.CreateInstance(typeof(object), new[] { RowCount, ColumnCount }, new[] { 1, 1 });
            foreach (var cell in _sheet.Values.Where(c => Holds(c.Key.Row, c.Key.Column)))
            {
                values.SetValue(cell.Value, cell.Key.Row - Row + 1, cell.Key.Column - Column + 1);
            }
            return values;
        }

        /// <summary>An array by row and column fills the cells from the first; any other value goes into every cell.</summary>
        public void set_Value(object valueType, object value)
        {
            for (int row = Row; row < Row + RowCount; row++)
            {
                for (int column = Column; column < Column + ColumnCount; column++)
                {
                    object cell = value is Array values
                        ? values.GetValue(values.GetLowerBound(0) + row - Row, values.GetLowerBound(1) + column - Column)
                        : value;
                    if (cell == null)
                    {
                        _sheet.Values.Remove((row, column));
                    }
                    else
                    {
                        _sheet.Values[(row, column)] = cell;
                    }
                }
            }
        }

        /// <summary>The last cell of the sheet that holds a value or a format.</summary>
        public Range SpecialCells(Microsoft.Office.Interop.Excel.XlCellType type, object value)
        {
            switch (type)
            {
                case Microsoft.Office.Interop.Excel.XlCellType.xlCellTypeLastCell:
                    var cells = _sheet.Values.Keys.Concat(_sheet.Formats.Keys.Select(k => k.Cell)).ToList();
                    return cells.Count == 0 ? new Range(_sheet, 1, 1, 1, 1) : new Range(_sheet, cells.Max(c => c.Row), cells.Max(c => c.Column), 1, 1);
                default:
                    throw new NotSupportedException("No cells were found.");
            }
        }

        /// <summary>The cell at a row and column counted from this range's first cell, from 1.</summary>
        public Range get_Item(object row, object column) =>
            new Range(_sheet, Row + Convert.ToInt32(row) - 1, Column + Convert.ToInt32(column) - 1, 1, 1);

        private bool Holds(int row, int column) =>
            row >= Row && row < Row + RowCount && column >= Column && column < Column + ColumnCount;

        /// <summary>An address such as "B2" or "A1:C3".</summary>
        internal static Range Parse(Worksheet sheet, string address)
        {
            var cells = address.Replace("$", "").Split(':').Select(ParseCell).ToArray();
            var last = cells[cells.Length - 1];
            return new Range(sheet, cells[0].Row, cells[0].Column, last.Row - cells[0].Row + 1, last.Column - cells[0].Column + 1);
        }

        private static (int Row, int Column) ParseCell(string cell)
        {
            int letters = cell.TakeWhile(char.IsLetter).Count();
            int column = cell.Substring(0, letters).ToUpperInvariant().Aggregate(0, (sum, c) => sum * 26 + c - 'A' + 1);
            return (int.Parse(cell.Substring(letters)), column);
        }
    }
}

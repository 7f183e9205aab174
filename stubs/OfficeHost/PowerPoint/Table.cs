// Stand-in office host: a table on a slide, its rows, columns and cells.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Core;

namespace OfficeHost.PowerPoint
{
    public class Table : HostItem
    {
        /// <summary>The style a new table gets.</summary>
        internal const string DefaultStyleId = "{5C22544A-7EE6-4342-B048-85BDC9FD1C3A}";

        private readonly List<List<Cell>> _cells = new List<List<Cell>>();

        internal Table(Shape shape, int rows, int columns, float width, float height) : base(typeof(Microsoft.Office.Interop.PowerPoint.Table))
        {
            Parent = shape;
            Rows = new Rows(this);
            Columns = new Columns(this);
            for (int column = 0; column < columns; column++)
            {
                Columns.Items.Add(new Column(Columns) { Width = width / columns });
            }
            for (int row = 0; row < rows; row++)
            {
                InsertRow(row, height / rows);
            }
        }

        public Shape Parent { get; }

        public Rows Rows { get; }

        public Columns Columns { get; }

        public bool FirstRow { get; set; } = true;

        public bool FirstCol { get; set; }

        public bool LastRow { get; set; }

        public bool LastCol { get; set; }

        public TableStyle Style { get; private set; } = new TableStyle(DefaultStyleId);

        /// <summary>The cell at a row and a column, both from 1.</summary>
        public Cell Cell(int row, int column) => _cells[row - 1][column - 1];

        /// <summary>
        /// The stub only swaps the style id, ignoring saveFormatting and leaving every cell as it
        /// was, whereas PowerPoint reformats the table's cells by the new style.
        /// </summary>
        public void ApplyStyle(string styleId, bool saveFormatting) => Style = new TableStyle(styleId);

        internal void InsertRow(int index, float height)
        {
            Rows.Items.Insert(index, new Row(Rows) { Height = height });
            _cells.Insert(index, Columns.Items.Select(c => new Cell(this)).ToList());
        }

        internal void InsertColumn(int index, float width)
        {
            Columns.Items.Insert(index, new Column(Columns) { Width = width });
            foreach (var row in _cells)
            {
                row.Insert(index, new Cell(this));
            }
        }

        internal void RemoveRow(int index)
        {
            Rows.Items.RemoveAt(index);
            _cells.RemoveAt(index);
        }

        internal void RemoveColumn(int index)
        {
            Columns.Items.RemoveAt(index);
            foreach (var row in _cells)
            {
                row.RemoveAt(index);
            }
        }

        internal void Changed() => Parent.Parent?.Changed();
    }

    public class TableStyle : HostItem
    {
        internal TableStyle(string id) : base(typeof(Microsoft.Office.Interop.PowerPoint.TableStyle))
        {
            Id = id;
        }

        public string Id { get; }
    }

    public class Rows : HostItem, IEnumerable
    {
        private readonly Table _table;

        internal Rows(Table table) : base(typeof(Microsoft.Office.Interop.PowerPoint.Rows))
        {
            _table = table;
        }

        internal List<Row> Items { get; } = new List<Row>();

        public int Count => Items.Count;

        public Row get_Item(int index) => Items[index - 1];

        /// <summary>A new row before the row at a position from 1, as high as that row.</summary>
        public Row Add(int beforeRow)
        {
            // PowerPoint lets the position be left out to add the row after the last one, but here
            // it must name an existing row. With 3 rows, Add(4) throws on Items[3] before anything
            // is inserted.
            _table.InsertRow(beforeRow - 1, Items[beforeRow - 1].Height);
            _table.Changed();
            return Items[beforeRow - 1];
        }

        internal void Remove(Row row)
        {
            _table.RemoveRow(Items.IndexOf(row));
            _table.Changed();
        }

        public IEnumerator GetEnumerator() => Items.Select(HostObject.Wrap).GetEnumerator();
    }

    public class Row : HostItem
    {
        private readonly Rows _rows;

        internal Row(Rows rows) : base(typeof(Microsoft.Office.Interop.PowerPoint.Row))
        {
            _rows = rows;
        }

        public float Height { get; set; }

        public void Delete() => _rows.Remove(this);
    }

    public class Columns : HostItem, IEnumerable
    {
        private readonly Table _table;

        internal Columns(Table table) : base(typeof(Microsoft.Office.Interop.PowerPoint.Columns))
        {
            _table = table;
        }

        internal List<Column> Items { get; } = new List<Column>();

        public int Count => Items.Count;

        public Column get_Item(int index) => Items[index - 1];

        /// <summary>A new column before the column at a position from 1, as wide as that column.</summary>
        public Column Add(int beforeColumn)
        {
            // PowerPoint adds the column after the last one when no position is given, but this
            // stub needs an existing column. A position past the last throws before any column is
            // inserted.
            _table.InsertColumn(beforeColumn - 1, Items[beforeColumn - 1].Width);
            _table.Changed();
            return Items[beforeColumn - 1];
        }

        internal void Remove(Column column)
        {
            _table.RemoveColumn(Items.IndexOf(column));
            _table.Changed();
        }

        public IEnumerator GetEnumerator() => Items.Select(HostObject.Wrap).GetEnumerator();
    }

    public class Column : HostItem
    {
        private readonly Columns _columns;

        internal Column(Columns columns) : base(typeof(Microsoft.Office.Interop.PowerPoint.Column))
        {
            _columns = columns;
        }

        public float Width { get; set; }

        public void Delete() => _columns.Remove(this);
    }

    public class Cell : HostItem
    {
        private readonly Dictionary<Microsoft.Office.Interop.PowerPoint.PpBorderType, LineFormat> _borders =
            new Dictionary<Microsoft.Office.Interop.PowerPoint.PpBorderType, LineFormat>();

        internal Cell(Table table) : base(typeof(Microsoft.Office.Interop.PowerPoint.Cell))
        {
            Parent = table;
            Shape = new Shape(null, 0, "");
            Borders = new CellBorders(this);
        }

        public Table Parent { get; }

        /// <summary>The cell's text and fill.</summary>
        public Shape Shape { get; }

        public CellBorders Borders { get; }

        public bool Selected { get; private set; }

        /// <summary>
        /// Only this cell's flag is set. Cells selected earlier keep theirs and nothing is shown,
        /// whereas PowerPoint replaces the window's selection with this cell.
        /// </summary>
        public void Select() => Selected = true;

        internal LineFormat Border(Microsoft.Office.Interop.PowerPoint.PpBorderType side)
        {
            if (!_borders.TryGetValue(side, out LineFormat border))
            {
                _borders[side] = border = new LineFormat();
            }
            return border;
        }
    }

    public class CellBorders : HostItem, IEnumerable
    {
        private readonly Cell _cell;

        internal CellBorders(Cell cell) : base(typeof(Microsoft.Office.Interop.PowerPoint.CellBorders))
        {
            _cell = cell;
        }

        public LineFormat get_Item(Microsoft.Office.Interop.PowerPoint.PpBorderType borderType) => _cell.Border(borderType);

        public IEnumerator GetEnumerator() =>
            Enum.GetValues(typeof(Microsoft.Office.Interop.PowerPoint.PpBorderType)).Cast<Microsoft.Office.Interop.PowerPoint.PpBorderType>()
                .Select(side => HostObject.Wrap(_cell.Border(side))).GetEnumerator();
    }

    public class LineFormat : HostItem
    {
        internal LineFormat() : base(typeof(Microsoft.Office.Interop.PowerPoint.LineFormat))
        {
        }

        public ColorFormat ForeColor { get; set; } = new ColorFormat();

        public ColorFormat BackColor { get; set; } = new ColorFormat();

        public float Weight { get; set; } = 1;

        /// <summary>A tri-state value, as the presentation program takes it.</summary>
        public object Visible { get; set; } = MsoTriState.msoTrue;
    }
}

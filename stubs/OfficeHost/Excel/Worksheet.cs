// Stand-in office host: a worksheet, whose cells hold values in memory, with its visibility, its
// selection and its merged cells.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;

namespace OfficeHost.Excel
{
    public class Worksheet : HostItem
    {
        internal Worksheet(Workbook workbook, string name) : base(typeof(Microsoft.Office.Interop.Excel.Worksheet))
        {
            Parent = workbook;
            Name = name;
        }

        /// <summary>The values of the cells that hold one, by row and column from 1.</summary>
        internal Dictionary<(int Row, int Column), object> Values { get; } = new Dictionary<(int Row, int Column), object>();

        /// <summary>The formats that cells set themselves, by row and column from 1 and by setting.</summary>
        internal Dictionary<((int Row, int Column) Cell, string Setting), object> Formats { get; } =
            new Dictionary<((int Row, int Column) Cell, string Setting), object>();

        /// <summary>A cell's format setting: its own, else its style's.</summary>
        internal object Format((int Row, int Column) cell, string setting)
        {
            if (Formats.TryGetValue((cell, setting), out object value))
            {
                return value;
            }
            var style = Parent.Styles.get_Item(Formats.TryGetValue((cell, "Style"), out object name) ? name : "Normal");
            return style.Formats.TryGetValue(setting, out value) ? value : null;
        }

        public Workbook Parent { get; }

        /// <summary>The cells merged into one, each a rectangle of the sheet.</summary>
        internal List<Range> MergedAreas { get; } = new List<Range>();

        /// <summary>The cells selected on this sheet, the first cell at first; the active cell is the first of them.</summary>
        internal Range Selection
        {
            get => _selection ?? (_selection = new Range(this, 1, 1, 1, 1));
            set => _selection = value;
        }

        private Range _selection;

        internal Range ActiveCell => new Range(this, Selection.Row, Selection.Column, 1, 1);

        /// <summary>A hidden sheet cannot be activated; the active sheet of a workbook that becomes the active one.</summary>
        public void Activate()
        {
            if (_visible != XlSheetVisibility.xlSheetVisible)
            {
                throw new COMException("Activate method of Worksheet class failed");
            }
            Parent.ActiveSheet = this;
            Parent.Activate();
        }

        /// <summary>
        /// The last visible sheet of a workbook cannot be hidden; a hidden active sheet hands the activation
        /// to the next visible one.
        /// </summary>
        public XlSheetVisibility Visible
        {
            get => _visible;
            set
            {
                var visible = Parent.Worksheets.Cast<object>().Select(HostObject.Unwrap).Cast<Worksheet>()
                    .Where(s => s != this && s._visible == XlSheetVisibility.xlSheetVisible).ToList();
                if (value != XlSheetVisibility.xlSheetVisible && visible.Count == 0)
                {
                    throw new COMException("Unable to set the Visible property of the Worksheet class");
                }
                _visible = value;
                if (value != XlSheetVisibility.xlSheetVisible && Parent.ActiveSheet == this)
                {
                    Parent.ActiveSheet = visible.FirstOrDefault(s => s.Index > Index) ?? visible.Last();
                }
            }
        }

        private XlSheetVisibility _visible = XlSheetVisibility.xlSheetVisible;

        public bool DisplayRightToLeft { get; set; }

        public string Name { get; set; }

        public int Index => Parent.Worksheets.IndexOf(this);

        public CustomProperties CustomProperties { get; } = new CustomProperties();

        public ListObjects ListObjects { get; } = new ListObjects();

        /// <summary>Not protected, and without an autofilter.</summary>
        public bool ProtectContents => false;

        public bool AutoFilterMode => false;

        public Range Cells => new Range(this, 1, 1, 1048576, 16384);

        public Application Application => Parent.Application;

        /// <summary>From the first cell to the last that holds a value; the first cell on an empty sheet.</summary>
        public Range UsedRange => Values.Count == 0
            ? new Range(this, 1, 1, 1, 1)
            : new Range(this, 1, 1, Values.Keys.Max(k => k.Row), Values.Keys.Max(k => k.Column));

        /// <summary>The cells of an address such as "B2" or "A1:C3", or from one cell to another.</summary>
        public Range get_Range(object cell1, object cell2)
        {
            var first = cell1 as Range ?? Range.Parse(this, (string)cell1);
            var last = cell2 == null || cell2 == System.Type.Missing ? first : cell2 as Range ?? Range.Parse(this, (string)cell2);
            return new Range(this, first.Row, first.Column, last.Row + last.RowCount - first.Row, last.Column + last.ColumnCount - first.Column);
        }
    }
}

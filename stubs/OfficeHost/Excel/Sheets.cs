// Stand-in office host: the worksheets of a workbook.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace OfficeHost.Excel
{
    public class Sheets : HostItem, IEnumerable
    {
        private readonly List<Worksheet> _sheets = new List<Worksheet>();
        private readonly Workbook _workbook;

        internal Sheets(Workbook workbook) : base(typeof(Microsoft.Office.Interop.Excel.Sheets))
        {
            _workbook = workbook;
        }

        public int Count => _sheets.Count;

        /// <summary>By position from 1, or by name.</summary>
        public Worksheet get_Item(object index) =>
            index is string name ? _sheets.First(s => s.Name == name) : _sheets[Convert.ToInt32(index) - 1];

        /// <summary>A new empty sheet after the last one, which becomes the active one.</summary>
        public Worksheet Add(object before, object after, object count, object type)
        {
            var sheet = new Worksheet(_workbook, "Sheet" + (_sheets.Count + 1));
            _sheets.Add(sheet);
            _workbook.ActiveSheet = sheet;
            return sheet;
        }

        internal int IndexOf(Worksheet sheet) => _sheets.IndexOf(sheet) + 1;

        public IEnumerator GetEnumerator() => _sheets.Select(HostObject.Wrap).GetEnumerator();
    }
}

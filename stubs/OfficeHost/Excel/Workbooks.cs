// Stand-in office host: the open workbooks of the spreadsheet program.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace OfficeHost.Excel
{
    public class Workbooks : HostItem, IEnumerable
    {
        private readonly List<Workbook> _workbooks = new List<Workbook>();
        private readonly Application _application;
        private int _created;

        internal Workbooks(Application application) : base(typeof(Microsoft.Office.Interop.Excel.Workbooks))
        {
            _application = application;
        }

        public int Count => _workbooks.Count;

        /// <summary>By position from 1, or by name.</summary>
        public Workbook get_Item(object index) =>
            index is string name ? _workbooks.First(w => w.Name == name) : _workbooks[Convert.ToInt32(index) - 1];

        /// <summary>A new workbook with one empty sheet, which becomes the active one.</summary>
        public Workbook Add(object template)
        {
            var workbook = new Workbook(_application, "Book" + ++_created);
            _workbooks.Add(workbook);
            _application.ActiveWorkbook = workbook;
            _application.Raise("NewWorkbook", workbook);
            _application.Raise("WorkbookActivate", workbook);
            return workbook;
        }

        internal void Close(Workbook workbook)
        {
            _workbooks.Remove(workbook);
            if (_application.ActiveWorkbook == workbook)
            {
                _application.ActiveWorkbook = _workbooks.LastOrDefault();
            }
        }

        public IEnumerator GetEnumerator() => _workbooks.Select(HostObject.Wrap).GetEnumerator();
    }
}

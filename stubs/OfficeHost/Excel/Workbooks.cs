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
            // The template argument is ignored in this stub, unlike Excel, which bases the new
            // workbook on a given template file or sheet type.
            var workbook = new Workbook(_application, "Book" + ++_created);
            _workbooks.Add(workbook);
            _application.ActiveWorkbook = workbook;
            _application.Raise("NewWorkbook", workbook);
            _application.Raise("WorkbookActivate", workbook);
            return workbook;
        }

        /// <summary>
        /// A workbook from a file of the stand-in's form, which becomes the active one; a workbook already
        /// open from that file is only activated.
        /// </summary>
        public Workbook Open(string filename, object updateLinks, object readOnly, object format, object password, object writeResPassword,
            object ignoreReadOnlyRecommended, object origin, object delimiter, object editable, object notify, object converter,
            object addToMru, object local, object corruptLoad)
        {
            // Every argument but the file name, such as readOnly or password, is ignored in this
            // stub, unlike Excel, which honors them.
            string fullName = System.IO.Path.GetFullPath(filename);
            var open = _workbooks.FirstOrDefault(w => string.Equals(w.FullName, fullName, StringComparison.OrdinalIgnoreCase));
            if (open != null)
            {
                open.Activate();
                return open;
            }
            var workbook = new Workbook(_application, System.IO.Path.GetFileName(fullName));
            WorkbookFile.Read(workbook, fullName);
            workbook.Opened(fullName);
            _workbooks.Add(workbook);
            _application.ActiveWorkbook = workbook;
            _application.Raise("WorkbookOpen", workbook);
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

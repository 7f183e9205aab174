// Stand-in office host: the blocks of cells of a range.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace OfficeHost.Excel
{
    public class Areas : HostItem, IEnumerable
    {
        private readonly List<Range> _areas;

        internal Areas(params Range[] areas) : base(typeof(Microsoft.Office.Interop.Excel.Areas))
        {
            _areas = areas.ToList();
        }

        public int Count => _areas.Count;

        /// <summary>By position from 1.</summary>
        public Range get_Item(object index) => _areas[Convert.ToInt32(index) - 1];

        public IEnumerator GetEnumerator() => _areas.Select(HostObject.Wrap).GetEnumerator();
    }
}

// Stand-in office host: the tables (list objects) of a worksheet. The stand-in's sheets hold none.
using System.Collections;
using System.Linq;

namespace OfficeHost.Excel
{
    public class ListObjects : HostItem, IEnumerable
    {
        internal ListObjects() : base(typeof(Microsoft.Office.Interop.Excel.ListObjects))
        {
        }

        public IEnumerator GetEnumerator() => Enumerable.Empty<object>().GetEnumerator();
    }
}

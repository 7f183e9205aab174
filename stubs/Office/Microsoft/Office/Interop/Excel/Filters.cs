// Stand-in for the office host's Filters type: the filters of an auto filter, one a column.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Filters : System.Collections.IEnumerable
    {
        int Count { get; }
        Filter this[int Index] { get; }
    }
}

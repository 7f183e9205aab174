// Stand-in for the office host's FullSeriesCollection type: all series of a chart, filtered ones too.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface FullSeriesCollection : System.Collections.IEnumerable
    {
        int Count { get; }
        Series Item(object Index);
    }
}

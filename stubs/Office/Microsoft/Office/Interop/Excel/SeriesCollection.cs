// Stand-in for the office host's SeriesCollection type: the shown series of a chart.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface SeriesCollection : System.Collections.IEnumerable
    {
        int Count { get; }
        Series Item(object Index);
        Series NewSeries();
    }
}

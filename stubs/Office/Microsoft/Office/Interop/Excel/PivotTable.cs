// Stand-in for the office host's PivotTable type: a pivot table and the cache of its source.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface PivotTable
    {
        PivotCache PivotCache();
    }

    public partial interface PivotCache
    {
        bool OLAP { get; }
    }
}

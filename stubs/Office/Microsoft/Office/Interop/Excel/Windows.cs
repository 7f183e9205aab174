// Stand-in for the office host's Windows type: the windows of a workbook.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Windows : System.Collections.IEnumerable
    {
        int Count { get; }
        Window this[object Index] { get; }
    }
}

// Stand-in for the office host's ListObjects type: the tables of a worksheet.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface ListObjects : System.Collections.IEnumerable
    {
        int Count { get; }
        ListObject this[object Index] { get; }
    }
}

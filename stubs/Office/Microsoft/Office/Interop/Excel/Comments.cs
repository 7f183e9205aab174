// Stand-in for the office host's Comments type: the comments of a worksheet.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Comments : System.Collections.IEnumerable
    {
        int Count { get; }
        Comment Item(int Index);
    }
}

// Stand-in for the office host's Areas type: the blocks of cells of a range.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Areas : System.Collections.IEnumerable
    {
        int Count { get; }
        Range this[int Index] { get; }
    }
}

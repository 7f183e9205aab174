// Stand-in for the office host's Styles type: the cell styles of a workbook.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Styles : System.Collections.IEnumerable
    {
        int Count { get; }
        Style this[object Index] { get; }
        Style Add(string Name, object BasedOn);
    }
}

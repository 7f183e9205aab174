// Stand-in for the office host's Borders type: the borders of a range or style, by side.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Borders : System.Collections.IEnumerable
    {
        Border this[XlBordersIndex Index] { get; }
    }
}

// Stand-in for the office host's Panes type: the panes of a window.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Panes : System.Collections.IEnumerable
    {
        int Count { get; }
        Pane this[int Index] { get; }
    }
}

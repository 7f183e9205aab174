// Stand-in for the office host's Pane type: only the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Pane
    {
        int Index { get; }
        int ScrollColumn { get; set; }
        int ScrollRow { get; set; }
        Range VisibleRange { get; }
    }
}

// Stand-in for the office host's Window type: the members the add-in's spreadsheet wraps call.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Window
    {
        /// <summary>
        /// The host's Window.Close has all three arguments optional, but here each must be passed,
        /// for instance as Type.Missing.
        /// </summary>
        XlWindowType Type { get; }
        Pane ActivePane { get; }
        Panes Panes { get; }
        Range VisibleRange { get; }
        dynamic Caption { get; set; }
        bool DisplayFormulas { get; set; }
        bool DisplayHeadings { get; set; }
        bool DisplayHorizontalScrollBar { get; set; }
        bool DisplayVerticalScrollBar { get; set; }
        bool DisplayWorkbookTabs { get; set; }
        bool FreezePanes { get; set; }
        bool Split { get; set; }
        int SplitColumn { get; set; }
        int SplitRow { get; set; }
        int ScrollColumn { get; set; }
        int ScrollRow { get; set; }
        bool Visible { get; set; }
        dynamic Zoom { get; set; }
        double Height { get; set; }
        double Width { get; set; }
        double Left { get; set; }
        double Top { get; set; }
        int PointsToScreenPixelsX(int Points);
        int PointsToScreenPixelsY(int Points);
        object RangeFromPoint(int x, int y);
        bool Close(object SaveChanges, object Filename, object RouteWorkbook);
    }
}

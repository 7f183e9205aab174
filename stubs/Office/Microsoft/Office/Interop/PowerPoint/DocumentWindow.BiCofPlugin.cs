// Stand-in for the office host's presentation DocumentWindow type: the members the add-in's wraps call.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface DocumentWindow
    {
        int HWND { get; }
        float Height { get; set; }
        float Width { get; set; }
        float Left { get; set; }
        float Top { get; set; }
        PpWindowState WindowState { get; set; }
        Selection Selection { get; }
        View View { get; }
        void Activate();
        int PointsToScreenPixelsX(float Points);
        int PointsToScreenPixelsY(float Points);
    }
}

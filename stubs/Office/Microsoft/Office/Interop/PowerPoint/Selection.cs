// Stand-in for the office host's presentation Selection type: what a window has selected.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface Selection
    {
        PpSelectionType Type { get; }
        ShapeRange ShapeRange { get; }
        SlideRange SlideRange { get; }
        void Unselect();
    }
}

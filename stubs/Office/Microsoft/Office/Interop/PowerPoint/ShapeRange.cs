// Stand-in for the office host's ShapeRange type: some shapes of a slide.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface ShapeRange : System.Collections.IEnumerable
    {
        int Count { get; }
        Shape this[object Index] { get; }
        Shape Group();
        void Select(Microsoft.Office.Core.MsoTriState Replace);
    }
}

// Stand-in for the office host's GroupShapes type: the shapes of a group.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface GroupShapes : System.Collections.IEnumerable
    {
        int Count { get; }
        Shape this[object Index] { get; }
        ShapeRange Range(object Index);
    }
}

// Stand-in for the office host's SlideRange type: some slides of a presentation.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface SlideRange : System.Collections.IEnumerable
    {
        int Count { get; }
        Slide this[object Index] { get; }
        int SlideIndex { get; }
        Shapes Shapes { get; }
        void Delete();
        void Select();
    }
}

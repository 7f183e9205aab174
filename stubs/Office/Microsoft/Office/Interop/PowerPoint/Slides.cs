// Stand-in for the office host's Slides type: the slides of a presentation.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface Slides : System.Collections.IEnumerable
    {
        Application Application { get; }
        int Count { get; }
        Slide this[object Index] { get; }
        Slide Add(int Index, PpSlideLayout Layout);
        Slide FindBySlideID(int SlideID);
        SlideRange Range(object Index);
    }
}

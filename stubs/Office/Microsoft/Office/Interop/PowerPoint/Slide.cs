// Stand-in for the office host's Slide type: only the members the program calls.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface Slide
    {
        dynamic Parent { get; }
        Shapes Shapes { get; }
        int SlideID { get; }
        int SlideIndex { get; }
        SlideShowTransition SlideShowTransition { get; }
        void Delete();
        void Select();
    }

    public partial interface SlideShowTransition
    {
        Microsoft.Office.Core.MsoTriState Hidden { get; set; }
    }
}

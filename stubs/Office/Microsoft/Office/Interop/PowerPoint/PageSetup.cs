// Stand-in for the office host's PageSetup type: the size of the slides of a presentation.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface PageSetup
    {
        float SlideHeight { get; set; }
        float SlideWidth { get; set; }
    }
}

// Stand-in for the office host's PpSlideLayout enum: the layout of a new slide.
namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpSlideLayout
    {
        ppLayoutTitleOnly = 11,
        ppLayoutObject = 16,
    }
}

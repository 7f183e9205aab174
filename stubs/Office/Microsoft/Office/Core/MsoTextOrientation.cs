// Stand-in for the office host's MsoTextOrientation enum: the orientation of a text box.
namespace Microsoft.Office.Core
{
    public enum MsoTextOrientation
    {
        msoTextOrientationHorizontal = 1,
    }
}

// Stand-in for the office host's MsoShapeStyleIndex enum: the style of a shape; other styles are copied by number.
namespace Microsoft.Office.Core
{
    public enum MsoShapeStyleIndex
    {
        msoShapeStylePartialStyle = -2,
    }
}

// Stand-in for the office host's MsoAutoShapeType enum: the kind of an auto shape.
namespace Microsoft.Office.Core
{
    public enum MsoAutoShapeType
    {
        msoShapeRectangle = 1,
    }
}

// Stand-in for the office host's MsoDocProperties enum: the property type the program names.
namespace Microsoft.Office.Core
{
    public enum MsoDocProperties
    {
        msoPropertyTypeString = 4,
    }
}

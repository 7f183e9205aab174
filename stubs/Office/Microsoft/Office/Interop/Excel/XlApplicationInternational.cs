// Stand-in for the office host's XlApplicationInternational enum: the international settings the program reads.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlApplicationInternational
    {
        xlListSeparator = 5,
    }
}

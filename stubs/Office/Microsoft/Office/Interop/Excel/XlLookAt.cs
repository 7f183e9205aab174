// Stand-in for the office host's XlLookAt enum: whether a search matches whole cells or parts.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlLookAt
    {
        xlWhole = 1,
        xlPart = 2,
    }
}

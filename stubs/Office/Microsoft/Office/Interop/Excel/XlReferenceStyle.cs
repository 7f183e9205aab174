// Stand-in for the office host's XlReferenceStyle enum: the style of a cell address.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlReferenceStyle
    {
        xlA1 = 1,
    }
}

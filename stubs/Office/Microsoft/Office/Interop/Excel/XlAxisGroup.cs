// Stand-in for the office host's XlAxisGroup enum: the axis group of a series or axis.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlAxisGroup
    {
        xlPrimary = 1,
        xlSecondary = 2,
    }
}

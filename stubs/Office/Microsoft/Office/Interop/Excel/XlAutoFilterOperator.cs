// Stand-in for the office host's XlAutoFilterOperator enum: how the two criteria of an auto filter join.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlAutoFilterOperator
    {
        xlAnd = 1,
        xlOr = 2,
    }
}

// Stand-in for the office host's XlRangeValueDataType enum: the form in which a range gives its value.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlRangeValueDataType
    {
        xlRangeValueDefault = 10,
    }
}

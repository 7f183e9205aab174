// Stand-in for the office host's XlLineStyle enum: the line style of a border.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlLineStyle
    {
        xlLineStyleNone = -4142,
        xlContinuous = 1,
    }
}

// Stand-in for the office host's XlDisplayUnit enum: a chart or cell setting that the program only copies, by its number or its name.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlDisplayUnit
    {
    }
}

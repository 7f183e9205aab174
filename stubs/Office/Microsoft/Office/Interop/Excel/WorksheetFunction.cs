// Stand-in for the office host's WorksheetFunction type: the sheet functions the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface WorksheetFunction
    {
        double CountBlank(Range Arg1);
    }
}

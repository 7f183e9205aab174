// Stand-in for the office host's XlFileFormat type: the workbook formats the program names or filters for.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlWorkbookNormal = -4143,
        xlExcel2 = 16,
        xlExcel3 = 29,
        xlExcel5 = 39,
        xlExcel9795 = 43,
        xlXMLSpreadsheet = 46,
        xlExcel12 = 50,
        xlOpenXMLWorkbook = 51,
        xlOpenXMLWorkbookMacroEnabled = 52,
        xlExcel8 = 56,
        xlOpenXMLTemplateMacroEnabled = 53,
        xlOpenXMLTemplate = 54,
        xlOpenXMLAddIn = 55,
        xlOpenXMLStrictWorkbook = 61
    }
}

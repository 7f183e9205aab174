/*
 * Turns Excel interop workbooks, ranges and windows into wrapper objects, returned only as object,
 * so callers must cast them.
 */
using Excel = Microsoft.Office.Interop.Excel;

namespace dramevel.ip.bi.pioneer.cofloaderplugin
{
    public interface IExcelWrapperFactory
    {
        object CreateWorkbookWrap(Excel.Workbook workbook);
        object CreateRangeWrap(Excel.Range range);
        object CreateWindow(Excel.Window window);
    }
}

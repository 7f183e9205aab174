/*
 * Callback when a sheet is added, receiving both the workbook and the new sheet.
 */
using DrameVel.Cof.Interfaces.Excel;

namespace DrameVel.Cof.Interfaces.Plugin.Excel
{
    public interface IPluginExcelWorkbookNewSheetEvent
    {
        void WorkbookNewSheet(ICofWorkbook workbook, ICofWorksheet worksheet);
    }
}

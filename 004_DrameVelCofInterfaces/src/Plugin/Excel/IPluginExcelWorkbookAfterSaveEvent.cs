/*
 * Callback after a workbook save, with a flag telling whether the save succeeded.
 */
using DrameVel.Cof.Interfaces.Excel;
namespace DrameVel.Cof.Interfaces.Plugin.Excel
{
    public interface IPluginExcelWorkbookAfterSaveEvent
    {
        void WorkbookAfterSave(ICofWorkbook workbook, bool success);
    }
}

/*
 * Callbacks that a plugin implements to receive sheet, workbook, calculation and window events.
 * Sheets, workbooks and ranges arrive as wrappers rather than raw Excel objects; only the window
 * is passed raw.
 */
using DrameVel.Cof.Interfaces.Excel;
namespace DrameVel.Cof.Interfaces.Plugin.Excel
{
    using Excel = Microsoft.Office.Interop.Excel;

    public interface IPluginExcelEvents
    {
        void SheetActivate(ICofWorksheet worksheet);

        void SheetDeactivate(ICofWorksheet worksheet);

        void SheetBeforeDelete(ICofWorksheet worksheet);

        /// <summary>
        /// The ref cancel flags here and in the save and close handlers let a plugin write back a
        /// value that the caller sees after the call.
        /// </summary>
        void SheetBeforeDoubleClick(ICofWorksheet worksheet, ICofRange target, ref bool cancel);

        void SheetBeforeRightClick(ICofWorksheet worksheet, ICofRange target, ref bool cancel);

        void SheetCalculate(ICofWorksheet worksheet);

        void SheetChange(ICofWorksheet worksheet, ICofRange target);

        void SheetSelectionChange(ICofWorksheet worksheet, ICofRange target);

        void AfterCalculate();

        /// <summary>
        /// saveUI is passed in for the plugin to read alongside the cancel flag.
        /// </summary>
        void WorkbookBeforeSave(ICofWorkbook workbook, bool saveUI, ref bool cancel);

        void WorkbookBeforeClose(ICofWorkbook workbook, ref bool cancel);

        void WorkbookActivate(ICofWorkbook workbook);

        void WorkbookOpen(ICofWorkbook workbook);

        void WorkbookDeactivate(ICofWorkbook workbook);

        void WorkbookClosed(ICofWorkbook workbook);

        void NewWorkbook(ICofWorkbook workbook);

        void WindowActivate(ICofWorkbook workbook, Excel.Window window);
    }
}

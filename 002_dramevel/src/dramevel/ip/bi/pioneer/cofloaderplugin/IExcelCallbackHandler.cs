/*
 * Declares a disposable receiver for Excel-side notifications, passed as ICof worksheet and
 * workbook objects with ranges left untyped. Its callbacks cover sheet selection, edits and
 * calculation, the workbook lifecycle from open to close, window activation, plugin sleep and
 * wake, and taskpane visibility.
 */
using System;
using DrameVel.Cof.Interfaces.Excel;

namespace dramevel.ip.bi.pioneer.cofloaderplugin
{
    public interface IExcelCallbackHandler : IDisposable
    {
        event EventHandler<string> WorkbookFinalized;

        void SheetSelectionChange(ICofWorksheet worksheet, object range);
        void SheetChange(ICofWorksheet worksheet, object range);
        /// <summary>
        /// The cancel flag is passed by ref, so the value the handler writes flows back to the
        /// caller when the method returns.
        /// </summary>
        void SheetBeforeDoubleClick(ICofWorksheet worksheet, object range, ref bool cancel);
        void SheetDeactivate(ICofWorksheet sheet);
        void SheetActivate(ICofWorksheet sheet);
        void SheetCalculate(ICofWorksheet sheet);
        /// <summary>
        /// Cancel is passed by ref; setting it to true stops the save, print or close.
        /// </summary>
        void WorkbookBeforeSave(ICofWorkbook workbook, bool saveUI, ref bool cancel);
        void WorkbookAfterSave(ICofWorkbook workbook, bool success);
        void WorkbookBeforePrint(ICofWorkbook workbook, ref bool cancel);
        void WorkbookBeforeClose(ICofWorkbook workbook, ref bool cancel);
        void WorkbookClosed(ICofWorkbook workbook);
        void WorkbookActivate(ICofWorkbook workbook);
        void WorkbookOpen(ICofWorkbook workbook);
        void NewWorkbook(ICofWorkbook workbook);
        bool SupportsExcelAutoSave(ICofWorkbook wb);
        void WindowActivate();
        void PluginSleep();
        void PluginWakeUp();
        /// <summary>
        /// The previous and current types are both supplied, so a handler can react to the specific
        /// transition.
        /// </summary>
        void WorksheetTypeChanged(ICofWorksheet cofWorksheet, ICofWorksheetType previousType, ICofWorksheetType currentType);
        void ShowTaskpane();
        void HideTaskpane();
        bool IsTaskpaneVisible();
        void EditModeChanged(bool enabled);
    }
}

using DrameVel.Cof.Interfaces.Excel;
using Microsoft.Office.Interop.Excel;

namespace DrameVel.Cof.Core.Excel
{
    /// <summary>
    /// InternalExcelEventsDispatcher
    /// </summary>
    public interface IInternalExcelEventsDispatcher : IExcelEventsDispatcher    {
        
        /// <summary>
        /// WorkbookClosedMonitor
        /// </summary>
        WorkbookClosedMonitor WorkbookClosedMonitor { get; }

        /// <summary>
        /// SheetChange
        /// </summary>
        /// <param name="worksheet">worksheet</param>
        /// <param name="target">target</param>
        void SheetChange(object worksheet, Range target);

        /// <summary>
        /// SheetDeactivate
        /// </summary>
        /// <param name="worksheet">worksheet</param>
        void SheetDeactivate(object worksheet);

        /// <summary>
        /// SheetActivate
        /// </summary>
        /// <param name="worksheet">worksheet</param>
        void SheetActivate(object worksheet);

        /// <summary>
        /// SheetBeforeDelete
        /// </summary>
        /// <param name="worksheet">worksheet</param>
        void SheetBeforeDelete(object worksheet);

        /// <summary>
        /// SheetBeforeDoubleClick
        /// </summary>
        /// <param name="worksheet">worksheet</param>
        /// <param name="target">target</param>
        /// <param name="cancel">cancel</param>
        void SheetBeforeDoubleClick(object worksheet, Range target, ref bool cancel);

        /// <summary>
        /// SheetBeforeRightClick
        /// </summary>
        /// <param name="worksheet">worksheet</param>
        /// <param name="target">target</param>
        /// <param name="cancel">cancel</param>
        void SheetBeforeRightClick(object worksheet, Range target, ref bool cancel);

        /// <summary>
        /// SheetCalculate
        /// </summary>
        /// <param name="worksheet">worksheet</param>
        void SheetCalculate(object worksheet);

        /// <summary>
        /// SheetSelectionChange
        /// </summary>
        /// <param name="worksheet">worksheet</param>
        /// <param name="target">target</param>
        void SheetSelectionChange(object worksheet, Range target);

        /// <summary>
        /// AfterCalculate
        /// </summary>
        void AfterCalculate();

        /// <summary>
        /// WorkbookBeforeSave
        /// </summary>
        /// <param name="workbook">workbook</param>
        /// <param name="saveAsUI">saveAsUI</param>
        /// <param name="cancel">cancel</param>
        void WorkbookBeforeSave(Workbook workbook, bool saveAsUI, ref bool cancel);

        /// <summary>
        /// WorkbookAfterSave
        /// </summary>
        /// <param name="workbook">workbook</param>
        /// <param name="success">success</param>
        void WorkbookAfterSave(Workbook workbook, bool success);

        /// <summary>
        /// WorkbookBeforeClose
        /// </summary>
        /// <param name="workbook">workbook</param>
        /// <param name="cancel">cancel</param>
        void WorkbookBeforeClose(Workbook workbook, ref bool cancel);

        /// <summary>
        /// WorkbookActivate
        /// </summary>
        /// <param name="workbook">workbook</param>
        void WorkbookActivate(Workbook workbook);

        /// <summary>
        /// WorkbookOpen
        /// </summary>
        /// <param name="workbook">workbook</param>
        void WorkbookOpen(Workbook workbook);

        /// <summary>
        /// WorkbookNewSheet
        /// </summary>
        /// <param name="workbook">workbook</param>
        /// <param name="sheet">sheet</param>
        void WorkbookNewSheet(Workbook workbook, object sheet);

        /// <summary>
        /// WorkbookDeactivate
        /// </summary>
        /// <param name="workbook">workbook</param>
        void WorkbookDeactivate(Workbook workbook);

        /// <summary>
        /// NewWorkbook
        /// </summary>
        /// <param name="workbook">workbook</param>
        void NewWorkbook(Workbook workbook);

        /// <summary>
        /// WindowActivate
        /// </summary>
        /// <param name="workbook">workbook</param>
        /// <param name="window">window</param>
        void WindowActivate(Workbook workbook, Window window);

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="iCofExcelApplication">iCofExcelApplication</param>
        /// <param name="iDoRegisterEvents">iDoRegisterEvents</param>
        void Initialize(IInternalCofExcelApplication iCofExcelApplication, bool iDoRegisterEvents = true);

        /// <summary>
        /// ShutDown
        /// </summary>
        void ShutDown();

        /// <summary>
        /// PluginActivate
        /// </summary>
        /// <param name="pluginId">pluginId</param>
        void PluginActivate(string pluginId);

    }
}

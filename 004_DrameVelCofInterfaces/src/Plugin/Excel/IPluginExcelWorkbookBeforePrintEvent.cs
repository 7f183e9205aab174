/*
 * Callback before printing; the ref cancel flag is written back to the caller.
 */
using DrameVel.Cof.Interfaces.Excel;
namespace DrameVel.Cof.Interfaces.Plugin.Excel
{
    public interface IPluginExcelWorkbookBeforePrintEvent
    {
        void WorkbookBeforePrint(ICofWorkbook workbook, ref bool cancel);
    }
}

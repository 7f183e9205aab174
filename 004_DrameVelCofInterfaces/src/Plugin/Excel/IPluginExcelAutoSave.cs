/*
 * Lets a plugin state, per workbook, whether Excel auto-save is supported.
 */
using DrameVel.Cof.Interfaces.Excel;

namespace DrameVel.Cof.Interfaces.Plugin.Excel
{
    public interface IPluginExcelAutoSave
    {
        bool SupportsExcelAutoSave(ICofWorkbook wb);
    }
}

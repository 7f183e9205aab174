/*
 * Callback for a sheet type change, passing the sheet with its previous and current type.
 */
using DrameVel.Cof.Interfaces.Excel;
namespace DrameVel.Cof.Interfaces.Plugin.Excel
{
    public interface IPluginWorksheetTypeChanged
    {
        void WorksheetTypeChanged(ICofWorksheet worksheet, ICofWorksheetType previousType, ICofWorksheetType currentType);
    }
}

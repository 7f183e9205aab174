/*
 * Lets a plugin supply protection configurations for a worksheet or workbook. It can also save a
 * configuration, with the password passed separately from it.
 */
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Excel.Protection;

namespace DrameVel.Cof.Interfaces.Plugin
{
    public interface IPluginLegacyProtection
    {
        ICofProtectionConfiguration GetWorksheetProtectionConfig(ICofWorksheet ws);

        ICofProtectionConfiguration GetWorkbookProtectionConfig(ICofWorkbook wb);

        void SaveProtectionConfig(ICofProtectionConfiguration protectionConfiguration, string password);
    }
}

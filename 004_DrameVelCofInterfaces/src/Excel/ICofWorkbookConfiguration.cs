/*
 * Holds the workbook-level protection settings, which can be read and replaced.
 */
using DrameVel.Cof.Interfaces.Excel.Protection;

namespace DrameVel.Cof.Interfaces.Excel
{
    public interface ICofWorkbookConfiguration
    {
        ICofProtectionConfiguration ProtectionConfiguration { get; set; }
    }


}

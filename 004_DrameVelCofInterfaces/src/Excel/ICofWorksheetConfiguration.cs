/*
 * Holds the worksheet-level protection settings, which can be read and replaced.
 */
using DrameVel.Cof.Interfaces.Excel.Protection;


namespace DrameVel.Cof.Interfaces.Excel
{
    public interface ICofWorksheetConfiguration
    {
        ICofProtectionConfiguration ProtectionConfiguration { get; set; }
    }


}

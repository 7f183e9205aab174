using DrameVel.Cof.Interfaces.Excel;
using Microsoft.Office.Interop.Excel;

namespace DrameVel.Cof.Core.Main.Interfaces
{
    /// <summary>
    /// CofWorksheetFactory
    /// </summary>
    public interface ICofWorksheetFactory
    {
        /// <summary>
        /// Creates ICofWorksheet
        /// </summary>
        /// <param name="iXlWorksheet">iXlWorksheet</param>
        /// <param name="iCofWorkook">iCofWorkook</param>
        /// <returns>ICofWorksheet</returns>
        ICofWorksheet CreateCofWorksheet(Worksheet iXlWorksheet, ICofWorkbook iCofWorkook);
    }
}

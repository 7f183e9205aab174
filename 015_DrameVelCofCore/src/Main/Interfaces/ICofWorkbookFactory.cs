using DrameVel.Cof.Interfaces.Excel;

namespace DrameVel.Cof.Core.Main.Interfaces
{
    /// <summary>
    /// CofWorkbookFactory
    /// </summary>
    public interface ICofWorkbookFactory
    {
        /// <summary>
        /// Creates ICofWorkbook
        /// </summary>
        /// <param name="id">id of the workbook</param>
        /// <returns>ICofWorkbook</returns>
        ICofWorkbook CreateCofWorkbook(string id);
    }
}

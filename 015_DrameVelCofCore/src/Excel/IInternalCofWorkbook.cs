using DrameVel.Cof.Core.CustomUI;
using DrameVel.Cof.Core.Office;
using DrameVel.Cof.Interfaces.Excel;

namespace DrameVel.Cof.Core.Excel
{
    /// <summary>
    /// Internal Interface of CoreWorkbook
    /// </summary>
    internal interface IInternalCofWorkbook : ICofWorkbook, IInternalCofDocument    {

        /// <summary>
        /// Gets the <see cref="CustomUiStatusEnum"/>.
        /// </summary>
        CustomUiStatusEnum CustomUiStatus { get; }

        /// <summary>
        /// Gets the corresponding Excel worksheet.
        /// </summary>
        /// <param name="worksheetName">name of the worksheet</param>
        /// <param name="releaseComObjects">release com objects</param>
        /// <returns>corresponding ICofWorksheet</returns>
        ICofWorksheet GetSheetByName(string worksheetName, bool releaseComObjects);

        /// <summary>
        /// Clears CustomUiStatus
        /// </summary>
        void ClearCustomUiStatus();
    }
}

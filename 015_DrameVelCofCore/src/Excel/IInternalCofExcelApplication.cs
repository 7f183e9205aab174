using DrameVel.Cof.Interfaces;
using Microsoft.Office.Interop.Excel;

namespace DrameVel.Cof.Core.Excel
{
    /// <summary>
    /// InternalCofExcelApplication
    /// </summary>
    public interface IInternalCofExcelApplication : DrameVel.Cof.Interfaces.Excel.ICofExcelApplication    {

        /// <summary>
        /// ShutDown
        /// </summary>
        void ShutDown();

        /// <summary>
        /// Gets/Sets IsInEditMode
        /// </summary>
        bool IsInEditMode { get; set; }

        /// <summary>
        /// ExcelApplication_WorkbookActivate
        /// </summary>
        /// <param name="workbook">workbook</param>
        /// <param name="iEventHandlerDelegate">iEventHandlerDelegate</param>
        void ExcelApplication_WorkbookActivate(Workbook workbook, ExcelApplicationEventHandlerDelegate iEventHandlerDelegate);

        /// <summary>
        /// ExcelApplication_WorkbookOpen
        /// </summary>
        /// <param name="workbook">workbook</param>
        /// <param name="iEventHandlerDelegate">iEventHandlerDelegate</param>
        void ExcelApplication_WorkbookOpen(Workbook workbook, ExcelApplicationEventHandlerDelegate iEventHandlerDelegate);
    }
}

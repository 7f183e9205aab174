using Microsoft.Office.Interop.Excel;

namespace DrameVel.Cof.Framework.Extensions.Excel
{
    /// <summary>
    /// Extensions of the spreadsheet program's application.
    /// </summary>
    public static class ApplicationExtensions
    {
        /// <summary>
        /// While a cell is being edited the spreadsheet program reports itself as not ready, and
        /// accepts no calls that change its documents.
        /// </summary>
        public static bool IsExcelInEditMode(this Application application)
        {
            return !application.Ready;
        }
    }
}

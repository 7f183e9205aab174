using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;

namespace DrameVel.Cof.Framework.Extensions.Excel
{
    /// <summary>
    /// Extensions of the spreadsheet program's workbook.
    /// </summary>
    public static class WorkbookExtensions
    {
        /// <summary>
        /// A workbook is embedded when it lives in a container document; the container property
        /// throws for a workbook of its own. In place means it is edited inside the container's
        /// window.
        /// </summary>
        public static (bool isEmbedded, bool isInplace) IsEmbedded(this Workbook workbook)
        {
            object container;
            try
            {
                container = workbook.Container;
            }
            catch (COMException)
            {
                container = null;
            }
            return (container != null, workbook.IsInplace);
        }
    }
}

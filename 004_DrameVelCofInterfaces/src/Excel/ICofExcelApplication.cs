/*
 * Extends the shared application contract for Excel. It adds the host Excel object, the active
 * workbook, event dispatching, protection, workbook-open tracking and an edit-mode flag.
 */
using DrameVel.Cof.Interfaces.Plugin.Excel;
using DrameVel.Cof.Interfaces.Internal;

using DrameVel.Cof.Interfaces.Excel.Protection;

namespace DrameVel.Cof.Interfaces.Excel
{
    using Excel = Microsoft.Office.Interop.Excel;

    public interface ICofExcelApplication : ICofApplication
    {
        Excel.Application ExcelApplication { get; }

        ICofWorkbook ActiveWorkbook { get; }

        IExcelEventsDispatcher EventsDispatcher { get; }

        /// <summary>
        /// Records the plugin passed as owner for the given worksheet type.
        /// </summary>
        void RegisterWorksheetType(ICofWorksheetType type, IExcelPlugin owner);

        /// <summary>
        /// Subscribes another plugin to an already registered type, identified by its id string.
        /// </summary>
        void RegisterPluginForExistingWorksheetType(string worksheetTypeId, IExcelPlugin listenerPlugin);

        ICofProtectionService ProtectionService { get; }

        ICofExcelOpenWorkbook ExcelOpenWorkbook { get; }

        bool IsInEditMode { get; }
    }


}

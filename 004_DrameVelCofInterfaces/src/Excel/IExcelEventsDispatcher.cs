/*
 * Lets a plugin, identified by its id string, block event delivery and later unblock it.
 */
using Excel = Microsoft.Office.Interop.Excel;
using DrameVel.Cof.Interfaces.Excel;

namespace DrameVel.Cof.Interfaces.Excel
{
    public interface IExcelEventsDispatcher
    {
        void BlockEvents(string pluginId);

        void UnblockEvents(string pluginId);
    }
}

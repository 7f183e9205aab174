/*
 * Extends the plugin contract with a startup hook that receives the Excel application wrapper.
 */
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Plugin;

namespace DrameVel.Cof.Interfaces.Plugin.Excel
{
    public interface IExcelPlugin : IPlugin
    {
        void SetExcelApplicationInStartup(ICofExcelApplication iExcelApplication);
    }
}

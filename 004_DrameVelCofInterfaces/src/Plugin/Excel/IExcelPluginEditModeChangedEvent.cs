/*
 * Callback telling a plugin that edit mode was turned on or off.
 */
namespace DrameVel.Cof.Interfaces.Plugin.Excel
{
    public interface IExcelPluginEditModeChangedEvent
    {
        void EditModeChanged(bool enabled);
    }
}

namespace DrameVel.Cof.Interfaces.Plugin.Excel
{
    /// <summary>
    /// Optional interface for Excel plugins. Notifies plugin when it acquires exclusive control of Excel events,
    /// or when it loses control of said events.
    /// </summary>
    public interface IPluginOwnership
    {
        /// <summary>
        /// PluginSleep is called when control of events is lost and PluginWakeUp when it is
        /// regained.
        /// </summary>
        void PluginSleep();

        void PluginWakeUp();
    }
}

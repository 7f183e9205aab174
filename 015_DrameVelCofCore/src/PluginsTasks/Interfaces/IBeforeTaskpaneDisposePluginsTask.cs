namespace DrameVel.Cof.Core.PluginsTasks.Interfaces
{
    /// <summary>
    /// BeforeTaskpaneDisposePluginsTask
    /// </summary>
    public interface IBeforeTaskpaneDisposePluginsTask
    {
        /// <summary>
        /// BeforeTaskpaneDispose
        /// </summary>
        void BeforeTaskpaneDispose();
    }
}

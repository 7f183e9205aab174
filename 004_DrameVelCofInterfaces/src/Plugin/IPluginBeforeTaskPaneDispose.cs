/*
 * Hook a plugin implements to act just before the task pane is disposed.
 */
namespace DrameVel.Cof.Interfaces.Plugin
{
    public interface IPluginBeforeTaskPaneDispose
    {
        void BeforeTaskpaneDispose();
    }
}

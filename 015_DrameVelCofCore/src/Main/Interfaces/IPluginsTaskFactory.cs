namespace DrameVel.Cof.Core.Main.Interfaces
{
    /// <summary>
    /// PluginsTaskFactory: the factories of the tasks that run over all plugins.
    /// </summary>
    public interface IPluginsTaskFactory : IActivatePluginsThatHaveContentInDocumentPluginsTaskFactory, IBeforeTaskpaneDisposePluginsTaskFactory,
        IDeactivatePluginsTaskFactory, IHasContentPluginsTaskFactory, IRefreshAllPluginsTaskFactory, IRaiseCofPluginActivatedTaskFactory
    {
    }
}

namespace DrameVel.Cof.Core.PluginsTasks.Interfaces
{
    /// <summary>
    /// ActivatePluginsThatHaveContentInDocumentPluginsTask
    /// </summary>
    public interface IActivatePluginsThatHaveContentInDocumentPluginsTask
    {

        /// <summary>
        /// ActivatePluginsThatHaveContentInDocument
        /// </summary>
        void ActivatePluginsThatHaveContentInDocument();

    }
}

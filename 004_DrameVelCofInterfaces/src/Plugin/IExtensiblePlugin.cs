using System.Collections.Generic;

namespace DrameVel.Cof.Interfaces.Plugin
{
    /// <summary>
    /// Extensions must be registered during instantiation, because the load lifecycle calls the
    /// plugin directly later.
    /// </summary>
    public interface IExtensiblePlugin
    {
        /// <summary>
        /// NOTE: This can only be registered during instantiation, as there is another
        /// call to plugin directly in the load lifecycle.
        /// </summary>
        /// <param name="extensionPluginId"></param>
        /// <param name="extension"></param>
        void RegisterExtension(string extensionPluginId, IPluginExtension extension);

        IReadOnlyCollection<string> ExtensionPlugins { get; }
    }
}

using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.Office;
using DrameVel.Cof.Interfaces.Plugin;
using DrameVel.Cof.Interfaces.Word;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace DrameVel.Cof.Core.Word
{
    /// <summary>
    /// Plugin loader for Word
    /// </summary>
    public class WordPluginLoader : PluginLoader
    {
        private Dictionary<string, IPlugin> _wordPlugins;

        /// <summary>
        /// Implements all Word plugins
        /// </summary>
        [ImportMany]
        private IEnumerable<System.Lazy<IWordPlugin, IPluginMetadata>> MefWordPlugins { get; set; }

        /// <summary>
        /// Initializes an instance of type <see cref="WordPluginLoader"/>
        /// </summary>
        public WordPluginLoader(IPluginAssemblyResolver iPluginAssemblyResolver) : base(iPluginAssemblyResolver)
        {
        }

        /// <summary>
        /// Searches for Word plugins in the plugin folder
        /// </summary>
        public override void Compose()
        {
            // The lazy MEF imports must be composed before MefWordPlugins is enumerated.
            ComposeLazy();
            _wordPlugins = new Dictionary<string, IPlugin>();
            foreach(var item in MefWordPlugins)
            {
                // Reading Value creates the plugin instance.
                var plugin = item.Value;
              
                // Plugin ids must be unique; a duplicate id makes Add throw and stops Compose.
                _wordPlugins.Add(plugin.Id, plugin);
                // Each plugin's folder is registered so its dependent assemblies can be resolved.
                AddResolverFolder(plugin.PluginFolder);
            }
        }

        protected override IReadOnlyDictionary<string, IPlugin> GetPluginDictionary()
        {
            return _wordPlugins;
        }
    }
}

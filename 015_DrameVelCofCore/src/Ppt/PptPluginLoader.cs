/*
 * Loads PowerPoint plugins. Compose runs MEF composition, which fills MefPptPlugins with the
 * exported IPptPlugin parts, then creates each plugin, indexes it by Id and registers its
 * PluginFolder with the assembly resolver. Plugins returns that dictionary, which is null until
 * Compose has run.
 */
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Interfaces.Ppt;
using DrameVel.Cof.Interfaces.Office;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.Plugin;
namespace DrameVel.Cof.Core.Ppt
{
    public class PptPluginLoader : PluginLoader
    {

        /// <summary>
        /// MEF can set this private property because composition targets this instance.
        /// </summary>
        [ImportMany]
        private IEnumerable<Lazy<IPptPlugin, IPluginMetadata>> MefPptPlugins
        {
            get;
            set;
        }

        private Dictionary<string, IPlugin> _pptPlugins;

        public PptPluginLoader(IPluginAssemblyResolver iPluginAssemblyResolver): base(iPluginAssemblyResolver)
        {

        }

        public override void Compose()
        {
            base.ComposeLazy();
            // The dictionary is created after composition, so calling Compose again replaces it
            // with a fresh one.
            _pptPlugins = new Dictionary<string, IPlugin>();

            foreach (Lazy<IPptPlugin,IPluginMetadata> lazyPlugin in this.MefPptPlugins)
            {
                // Reading Value creates the plugin right here. A duplicate Id makes Dictionary.Add
                // throw, which ends Compose with the remaining plugins left unregistered.
                IPptPlugin plugin = lazyPlugin.Value;
                _pptPlugins.Add(plugin.Id, plugin);

                // Provide the assembly containing the ppt plugin with the correct path
                AddResolverFolder(plugin.PluginFolder);
            }
        }

        protected override IReadOnlyDictionary<string, IPlugin> GetPluginDictionary()
        {
            return _pptPlugins;
        }
    }
}

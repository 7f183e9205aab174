/*
 * Collects spreadsheet plugins exported through MEF, keys them by each plugin's own Id, and
 * exposes them to the base loader through GetPluginDictionary. Compose must run before
 * GetPluginDictionary returns anything: it calls ComposeLazy, rebuilds the dictionary, and
 * registers each plugin's folder with the resolver as it goes.
 */
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Plugin;
using DrameVel.Cof.Interfaces.Plugin.Excel;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace DrameVel.Cof.Core.Excel
{
    public class ExcelPluginLoader : PluginLoader
    {
        #region Private fields

        private Dictionary<string, IPlugin> _excelPlugins;

        #endregion Private fields

        #region MEF Imports

        [ImportMany]
        IEnumerable<Lazy<IExcelPlugin, IPluginMetadata>> MefExcelPlugins { get; set; }

        #endregion MEF Imports

        #region Constructor

        public ExcelPluginLoader(Plugin.IPluginAssemblyResolver iPluginAssemblyResolver) : base(iPluginAssemblyResolver)
        {
            
        }

        #endregion Constructor

        #region Public methods

        public override void Compose()
        {
            ComposeLazy();

            // The dictionary is replaced on every Compose, so earlier entries are dropped. With no
            // imports, GetPluginDictionary then returns an empty dictionary rather than null.
            _excelPlugins = new Dictionary<string, IPlugin>();

            if (MefExcelPlugins == null)
            {
                TraceLog.Error(FrameworkLogCategory.Default,"MefExcelPlugins is empty");
                return;
            }

            TraceLog.Debug(FrameworkLogCategory.Default, "found the following excel plugins");

            foreach (var mefPlugin in MefExcelPlugins)
            {
                TraceLog.Debug(FrameworkLogCategory.Default, $"Id: {mefPlugin.Metadata.Id}");

                //ignore base plugin!
                if (mefPlugin.Metadata.Id == "x")
                    continue;

                // Reading Value is what creates the plugin instance from the lazy import.
                var plugin = mefPlugin.Value;

                // Dictionary.Add throws ArgumentException if two plugins report the same Id, which
                // stops Compose partway through.
                _excelPlugins.Add(plugin.Id, plugin);
                AddResolverFolder(plugin.PluginFolder);
            }
        }

        #endregion Public methods

        #region Protected methods

        protected override IReadOnlyDictionary<string, IPlugin> GetPluginDictionary()
        {
            return _excelPlugins;
        }

        #endregion Protected methods
    }
}

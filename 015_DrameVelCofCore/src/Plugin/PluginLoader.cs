/*
 * Base class for MEF-based plugin loaders. A subclass implements Compose, for example by calling
 * ComposeLazy so that its own import members get filled, and it implements GetPluginDictionary,
 * which backs the Plugins property. ComposeLazy builds a catalog from this core assembly and every
 * "*Plugin.dll" in the Plugins folder next to it, then composes the loader instance itself.
 * Composition errors are logged, not thrown. AddResolverFolder passes folder names to the injected
 * resolver so that later assembly loads can be found in plugin subfolders.
 */
using DrameVel.Cof.Interfaces.Plugin;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Reflection;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Framework;
namespace DrameVel.Cof.Core.Plugin
{
    public abstract class PluginLoader : IPluginDictionary
    {
        private IPluginAssemblyResolver PluginAssemblyResolver
        {
            get;
            set;
        }

        public PluginLoader(IPluginAssemblyResolver iPluginAssemblyResolver)
        {
            this.PluginAssemblyResolver = iPluginAssemblyResolver;
        }

        public abstract void Compose();
        protected abstract IReadOnlyDictionary<string, IPlugin> GetPluginDictionary();

        protected void ComposeLazy()
        {
            AggregateCatalog catalog = new AggregateCatalog();

            // Including the core assembly lets parts exported from it satisfy imports as well.
            catalog.Catalogs.Add(new AssemblyCatalog(typeof(PluginLoader).Assembly));

            // take for the moment all plugins should in/her the COF directory
            /*
             *  In debug mode when debugging the accessing assembly the current directory and this one is different. So use to assembling executing path to get the plugins instead
             */
            string currentPath = Path.GetDirectoryName(new System.Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            // DirectoryCatalog scans only this folder, not its subfolders. Dependencies kept in
            // subfolders are reached through the assembly resolver instead.
            string targetDir = Path.Combine(currentPath, "Plugins\\");
            string plugInDllFilter = "*Plugin.dll";

            TraceLog.Info(FrameworkLogCategory.Default, string.Format("Trying to find plugins at path {0} with expression {1}", targetDir, plugInDllFilter));

            catalog.Catalogs.Add(new DirectoryCatalog(targetDir, plugInDllFilter));
            CompositionContainer compositionContainer = new CompositionContainer(catalog);

            // Parts are composed into this instance, so the subclass's [ImportMany] members are
            // set here. If composition fails, those members keep their earlier values.
            try
            {
                // install the plugin parts installed in the catalog
                compositionContainer.ComposeParts(this);
            }
            catch (ReflectionTypeLoadException ex)
            {
                TraceLog.Error(FrameworkLogCategory.Default, ex, string.Format("Error finding plugins at path {0} with expression {1}: ", targetDir, plugInDllFilter));

                // The real causes of a type-load failure are in LoaderExceptions, so each one is
                // logged on its own.
                foreach (Exception exSub in ex.LoaderExceptions)
                {
                    TraceLog.Error(FrameworkLogCategory.Default, exSub, "Ex: ");
                }
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Default, ex, string.Format("Error finding plugins at path {0} with expression {1}: ", targetDir, plugInDllFilter));
            }
        }

        protected void AddResolverFolder(string folder)
        {
            PluginAssemblyResolver.AddFolder(folder);
        }

        #region Properties

        /// <summary>
        /// This returns whatever the subclass supplies. For PptPluginLoader, that is null until
        /// Compose has run.
        /// </summary>
        public IReadOnlyDictionary<string, IPlugin> Plugins
        {
            get
            {
                return GetPluginDictionary();
            }
        }
        #endregion
    }
}

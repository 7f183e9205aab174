/*
 * Builds the rows for the plugins list in the About dialog, one name and one version per loaded
 * plugin. The constructor reads the application's plugin dictionary once and resolves each entry's
 * display name and version with fallbacks. It then fills PluginsViewModel, which the view binds to
 * with the two localised column labels. Later changes to the plugin set are not reflected.
 */
namespace DrameVel.Cof.CoreExt.UI.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using DrameVel.Cof.Framework;
    using DrameVel.Cof.Framework.Logging;
    using DrameVel.Cof.Interfaces.Localisation;
    using DrameVel.Cof.Interfaces.Logging;
    using DrameVel.Cof.Interfaces.Plugin;

    internal class AboutDialogVersionsViewModel : AboutDialogTemplateViewModel
    {
        public string PluginName
        {
            // The key is looked up in the localised texts, and the second argument is the text
            // used when no translation is found. PluginVersion below works the same way.
            get { return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.PluginName", "Plugin Name"); }
        }

        public string PluginVersion
        {
            get { return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.PluginVersion", "Version"); }
        }

        /// <summary>
        /// Stays null when the application reports no plugins, because it is only assigned inside
        /// the non-empty branch of the constructor.
        /// </summary>
        public ObservableCollection<AboutDialogPluginDetailsViewModel> PluginsViewModel { get; private set; }

        public bool IsSacRestrcictedVersion
        {
            get
            {
                // Returns false when there is no application object, so the binding does not throw
                // before startup.
                return FrameworkGlobals.CofOfficeApplication?.IsSacRestrictedVersion ?? false;
            }
        }

        public AboutDialogVersionsViewModel()
        {
            List<AboutDialogPluginDetailsViewModel> plugins = new List<AboutDialogPluginDetailsViewModel>();
            IReadOnlyDictionary<string, IPlugin> pluginInstances = FrameworkGlobals.CofOfficeApplication.Plugins;
            // Both a null dictionary and an empty one skip the loop, so no collection is created.
            if (pluginInstances != null && pluginInstances.Count > 0)
            {            
                foreach (KeyValuePair<string, IPlugin> pluginItem in pluginInstances)
                {
                    AboutDialogPluginDetailsViewModel pluginViewModel = new AboutDialogPluginDetailsViewModel();

                    // Name
                    string name = string.Empty;
                    // Name fallback chain: PluginText from IPluginDetails, then the plugin's Id
                    // when that interface is missing, then the dictionary key when the result is
                    // still null or empty.
                    try
                    {
                        IPluginDetails pluginDetails = pluginItem.Value.GetImplementation<IPluginDetails>();
                        if (pluginDetails != null)
                        {
                            name = pluginDetails.PluginText;
                        }
                        else
                        {
                            TraceLog.Warn(FrameworkLogCategory.Default, $"About Dialog - Versions - Plugin does not implement {nameof(IPluginDetails)}: {pluginItem.Key}");
                            name = pluginItem.Value.Id;
                        }
                    }
                    catch (Exception eX)
                    {
                        // An exception from GetImplementation or from the property reads is
                        // logged, and name stays empty. The key check below then supplies a name,
                        // so one failing plugin does not abort the dialog.
                        TraceLog.Error(FrameworkLogCategory.Default, eX);
                    }
                    // For example, a plugin whose PluginText is "" ends up shown under its
                    // dictionary key.
                    if (string.IsNullOrEmpty(name))
                    {
                        TraceLog.Warn(FrameworkLogCategory.Default, $"About Dialog - Versions - Plugin does not implement {nameof(IPlugin)}: {pluginItem.Key}");
                        name = pluginItem.Key;
                    }

                    // Version
                    string version = string.Empty;
                    // The version comes from the assembly that defines the plugin's concrete type,
                    // not from the interface's assembly.
                    Assembly pluginAssembly = Assembly.GetAssembly(pluginItem.Value.GetType());
                    AssemblyInformationalVersionAttribute versionAttributeAssemblyInfo = (AssemblyInformationalVersionAttribute)Attribute.GetCustomAttribute(
                        pluginAssembly, typeof(AssemblyInformationalVersionAttribute));
                    if (versionAttributeAssemblyInfo != null)
                    {
                        version = versionAttributeAssemblyInfo.InformationalVersion;
                    }
                    // The informational version is preferred. The file version is read only when
                    // that is absent or empty. If both are missing, an empty string is shown.
                    if (string.IsNullOrEmpty(version))
                    {
                        AssemblyFileVersionAttribute versionAttributeAssemblyFile = (AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(
                            pluginAssembly, typeof(AssemblyFileVersionAttribute));
                        if (versionAttributeAssemblyFile != null)
                        {
                            version = versionAttributeAssemblyFile.Version;
                        }
                    }

                    pluginViewModel.Name = name;
                    pluginViewModel.Version = version;
                    plugins.Add(pluginViewModel);
                }
                PluginsViewModel = new ObservableCollection<AboutDialogPluginDetailsViewModel>(plugins);
            }
        }
    }
}

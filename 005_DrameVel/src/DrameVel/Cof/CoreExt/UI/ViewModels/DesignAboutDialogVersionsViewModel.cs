/*
 * Design-time version of the plugin list view model. It exposes the same labels and collection
 * shape as AboutDialogVersionsViewModel but fills it with three fixed sample entries instead of
 * reading loaded plugins.
 */
namespace DrameVel.Cof.CoreExt.UI.ViewModels
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using DrameVel.Cof.Interfaces.Localisation;

    internal class DesignAboutDialogVersionsViewModel : AboutDialogTemplateViewModel
    {
        public string PluginName
        {
            get { return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.PluginName", "Plugin Name"); }
        }

        public string PluginVersion
        {
            get { return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.PluginVersion", "Version"); }
        }

        public ObservableCollection<AboutDialogPluginDetailsViewModel> PluginsViewModel { get; private set; }

        public DesignAboutDialogVersionsViewModel()
        {
            // The three entries use fixed names and versions only to give the designer rows to lay
            // out.
            List<AboutDialogPluginDetailsViewModel> plugins = new List<AboutDialogPluginDetailsViewModel>();

            var pluginDetailsViewModel = new AboutDialogPluginDetailsViewModel();
            pluginDetailsViewModel.Name = "Analysis";
            pluginDetailsViewModel.Version = "0560";
            plugins.Add(pluginDetailsViewModel);
            pluginDetailsViewModel = new AboutDialogPluginDetailsViewModel();
            pluginDetailsViewModel.Name = "EPM";
            pluginDetailsViewModel.Version = "0560";
            plugins.Add(pluginDetailsViewModel);
            pluginDetailsViewModel = new AboutDialogPluginDetailsViewModel();
            pluginDetailsViewModel.Name = "BPF";
            pluginDetailsViewModel.Version = "0560";
            plugins.Add(pluginDetailsViewModel);
            // Unlike the runtime view model, this collection is never null.
            PluginsViewModel = new ObservableCollection<AboutDialogPluginDetailsViewModel>(plugins);
        }
    }
}

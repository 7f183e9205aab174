/*
 * Lists the profile's plugin context menus as tab items. On the first read of TabItems it wraps
 * each context menu whose Id is found among the application's plugins. Property and validation
 * changes are forwarded straight to the profile. It then selects the first wrapped menu and caches
 * the items sorted by label. Unlike the backstage list, this collection has no handler that writes
 * added or removed items back into the model.
 */
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    class CofContextMenuTabControlViewModel : CofArtefactTabControlViewModelImpl
    {
        private ObservableCollection<ICofArtefactTabItemViewModel> _cofPluginContextMenus;

        public CofContextMenuTabControlViewModel(ProfileViewModel profile) : base(profile)
        {
           
        }

        public override ObservableCollection<ICofArtefactTabItemViewModel> TabItems
        {
            get
            {
                if (_cofPluginContextMenus != null) return _cofPluginContextMenus;
                List<ICofArtefactTabItemViewModel> tabItemViewModels = 
                    new List<ICofArtefactTabItemViewModel>();
                try
                {
                    foreach (CofPluginContextMenu menu in Profile.Profile.CofCustomUi.CofContextMenus)
                    {
                        // Menus whose Id has no entry in the plugin dictionary are skipped, so
                        // they never appear as tabs.
                        if (!FrameworkGlobals.CofOfficeApplication.Plugins.TryGetValue(menu.Id, out var plugin)) continue;
                        var cofPluginContextMenuViewModel =
                            new CofElementThreeStateViewModel(menu, Model.CofArtefact.ContextMenuArtefact);
                        // Every property change is offered to the profile, which decides whether
                        // it marks the profile as changed. Validation changes make the profile
                        // recompute its status.
                        cofPluginContextMenuViewModel.PropertyChanged += (sender, e) => Profile.TrySetIsChanged(e);
                        cofPluginContextMenuViewModel.ValidationStatusChanged += (sender, args) 
                            => Profile.UpdateValidationStatus();

                        ICofArtefactTabItemViewModel tabItemViewModel =
                            new CofContextMenuTabItemViewModel(cofPluginContextMenuViewModel, Profile, this);
                        tabItemViewModel.AllowSort = true;
                        tabItemViewModels.Add(tabItemViewModel);
                    }
                }
                catch (Exception e)
                {
                    // A failure is logged, and the menus wrapped before it are still shown.
                    TraceLog.Error(ApplicationBuilderLogCategory.Default, e,
                        "An Error occured while trying to get context menu items.");
                }
                
                // Selection uses model order, taken before the label sort, so the selected item
                // need not be the first one shown. With no matching menus it is null and the
                // collection is empty.
                SelectedTabItem = tabItemViewModels.FirstOrDefault();
                // Sorted once here; the collection is not re-sorted afterwards.
                _cofPluginContextMenus = new ObservableCollection<ICofArtefactTabItemViewModel>(tabItemViewModels.OrderBy(m => m.Label));
                return _cofPluginContextMenus;
            }
        }

        public override bool CanHaveCustomTab => false;
        /// <summary>
        /// Caption for creating a context menu, looked up by key with an English default text.
        /// </summary>
        public override string NewRootElementCaption => LocalisationGlobals.CofTexts.GetLocalizedText("lbl.NewContextMenu", "New Element");
        public override CofArtefact Artefact => CofArtefact.ContextMenuArtefact;

        protected override ICofArtefactTabItemViewModel GetNewTabItemViewModel(ICofElement tab)
        {
            return new CofContextMenuTabItemViewModel(new CofElementThreeStateViewModel(tab,
                Model.CofArtefact.ContextMenuArtefact), Profile, this);
        }
    }
}

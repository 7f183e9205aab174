/*
 * Lists the profile's plugin side panels as tab items, following the same lazy, build-once pattern
 * as the context menu list. Only panels whose Id is a key in the application's plugin dictionary
 * are included. Each is wrapped in a three-state element view model whose property and validation
 * changes go directly to the profile. The first included panel becomes selected, and the cached
 * collection is ordered by label.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Model.Custom;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    class CofSidePanelControlTabViewModel : CofArtefactTabControlViewModelImpl
    {
        private ObservableCollection<ICofArtefactTabItemViewModel> _cofPluginSidePanels;

        public CofSidePanelControlTabViewModel(ProfileViewModel profile) : base(profile)
        {
           
        }

        public override ObservableCollection<ICofArtefactTabItemViewModel> TabItems
        {
            get
            {
                if (_cofPluginSidePanels != null) return _cofPluginSidePanels;
                List<ICofArtefactTabItemViewModel> tabItemViewModels = 
                    new List<ICofArtefactTabItemViewModel>();
                try
                {
                    foreach (CofSidePanel pane in Profile.Profile.CofCustomUi.CofSidePanels)
                    {
                        // A panel with no matching plugin entry is left out.
                        if (!FrameworkGlobals.CofOfficeApplication.Plugins.TryGetValue(pane.Id, out var plugin)) continue;
                        var cofPluginSidePanelViewModel =
                            new CofElementThreeStateViewModel(pane, Model.CofArtefact.SidePanelArtefact);

                        // Each property change is offered to the profile's TrySetIsChanged, and
                        // each validation update triggers a recompute of the profile's validation
                        // status.
                        cofPluginSidePanelViewModel.PropertyChanged += (sender, e) => Profile.TrySetIsChanged(e);
                        cofPluginSidePanelViewModel.ValidationStatusChanged += (sender, args)
                            => Profile.UpdateValidationStatus();

                        ICofArtefactTabItemViewModel tabItemViewModel =
                            new CofSidePanelItemViewModel(cofPluginSidePanelViewModel, Profile, this);
                        // side panel items should not be sorted
                        tabItemViewModel.AllowSort = false;
                        tabItemViewModels.Add(tabItemViewModel);
                    }
                }
                catch (Exception e)
                {
                    // Errors are logged, and the panels collected up to that point are still used.
                    TraceLog.Error(ApplicationBuilderLogCategory.Default, e,
                        "An Error occured while trying to get context menu items.");
                }
                
                // Taken from the unsorted list: with panels B and A in the model, B is selected
                // while A is listed first.
                SelectedTabItem = tabItemViewModels.FirstOrDefault();
                _cofPluginSidePanels = new ObservableCollection<ICofArtefactTabItemViewModel>(tabItemViewModels.OrderBy(m => m.Label));
                return _cofPluginSidePanels;
            }
        }

        /// <summary>
        /// No root element can be created for side panels, so the new-element caption is empty.
        /// </summary>
        public override bool CanHaveRootElement => false;
        public override string NewRootElementCaption => string.Empty;
        public override CofArtefact Artefact => CofArtefact.SidePanelArtefact;

        protected override ICofArtefactTabItemViewModel GetNewTabItemViewModel(ICofElement tab)
        { 
            return new CofBackstageTabItemViewModel(new CofElementThreeStateViewModel(tab,
                Model.CofArtefact.SidePanelArtefact), Profile, this);
        }
    }
}

/*
 * Builds the backstage tab items for a profile and keeps them in step with the profile's model
 * list of backstage tabs. The collection is created on the first read of TabItems. Each model tab
 * becomes a three-state element view model wrapped in a tab item, and each is wired to the base
 * class's change and validation handlers. After that, adding, removing or moving items in the
 * observable collection is mirrored into the model list, and the handlers are attached to or
 * detached from the affected elements.
 */
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Model.Custom;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces;
using DrameVel.Cof.Interfaces.Logging;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    internal class CofBackstageTabControlViewModel : CofArtefactTabControlViewModelImpl
    {
        private ObservableCollection<ICofArtefactTabItemViewModel> _tabItems;
        public CofBackstageTabControlViewModel(ProfileViewModel profile) : base(profile)
        {
            // Reading TabItems here triggers the lazy build. The first tab becomes selected, or
            // null when the profile has no backstage tabs.
            SelectedTabItem = TabItems.FirstOrDefault();
        }

        public override ObservableCollection<ICofArtefactTabItemViewModel> TabItems
        {
            get
            {
                // Built once and cached; later reads return the same collection instance.
                if (_tabItems != null) return _tabItems;
                _tabItems = new ObservableCollection<ICofArtefactTabItemViewModel>();
                try
                {
                    foreach (CofBackstageTab backstageTab in Profile.Profile.CofCustomUi.CofBackstageTabs)
                    {
                        CofElementThreeStateViewModel backstageViewModel =
                            new CofElementThreeStateViewModel(backstageTab, Model.CofArtefact.BackstageArtefact);
                        backstageViewModel.PropertyChanged += OnPropertyChanged;
                        backstageViewModel.ValidationStatusChanged += OnValidationStatusChanged;
                        ICofArtefactTabItemViewModel tabItemViewModel =
                            new CofBackstageTabItemViewModel(backstageViewModel, Profile, this);
                        tabItemViewModel.AllowSort = true;

                        _tabItems.Add(tabItemViewModel);
                    }
                    // The sync handler is attached only after the initial fill, so the items built
                    // from the model are not added to the model list a second time. A move raises
                    // both OldItems and NewItems, so it becomes a removal followed by an insert at
                    // the new index, which keeps the model order equal to the display order.
                    _tabItems.CollectionChanged += (sender, args) =>
                    {
                        if (args.OldItems != null)
                        {
                            foreach (ICofArtefactTabItemViewModel item in args.OldItems)
                            {
                                Profile.Profile.CofCustomUi.CofBackstageTabs.Remove((CustomBackstageTab)item.RootElement.CofElement);

                                item.RootElement.PropertyChanged -= OnPropertyChanged;
                                item.RootElement.ValidationStatusChanged -= OnValidationStatusChanged;
                            }
                        }

                        if (args.NewItems != null)
                        {
                            // NewStartingIndex is -1 when the change carries no position, and then
                            // items are appended. With a position, consecutive items go to index,
                            // index+1 and so on: two items added at 3 land at 3 and 4.
                            var index = args.NewStartingIndex;
                            foreach (ICofArtefactTabItemViewModel item in args.NewItems)
                            {
                                if (index >= 0)
                                {
                                    Profile.Profile.CofCustomUi.CofBackstageTabs.Insert(index++, (CustomBackstageTab)item.RootElement.CofElement);
                                }
                                else
                                {
                                    Profile.Profile.CofCustomUi.CofBackstageTabs.Add((CustomBackstageTab)item.RootElement.CofElement);
                                }

                                item.RootElement.PropertyChanged += OnPropertyChanged;
                                item.RootElement.ValidationStatusChanged += OnValidationStatusChanged;
                            }
                        }
                    };
                }
                catch (Exception e)
                {
                    // On failure the error is logged, and whatever was built up to that point
                    // stays cached and is returned.
                    TraceLog.Error(ApplicationBuilderLogCategory.Default, e,
                        "An Error occured while trying to get backstage items.");
                }

                // Editable profiles get a new-item placeholder at the end of the default
                // collection view of the tab items.
                if (Profile.IsEditableProfile)
                    ((IEditableCollectionView)CollectionViewSource.GetDefaultView(_tabItems)).NewItemPlaceholderPosition = NewItemPlaceholderPosition.AtEnd;
                return _tabItems;
            }
        }

        public override bool CanHaveRootElement => false;
        public override string NewRootElementCaption => string.Empty;
        public override CofArtefact Artefact => CofArtefact.BackstageArtefact;

        /// <summary>
        /// Handlers are not hooked up here. Once the returned item is added to TabItems, the
        /// CollectionChanged handler attaches them and inserts its element into the model list.
        /// </summary>
        protected override ICofArtefactTabItemViewModel GetNewTabItemViewModel(ICofElement tab)
        {
            return new CofBackstageTabItemViewModel(new CofElementThreeStateViewModel(tab,
                Model.CofArtefact.BackstageArtefact), Profile, this);
        }
    }
}

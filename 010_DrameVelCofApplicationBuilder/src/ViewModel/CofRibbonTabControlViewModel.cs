/*
 * Shows the profile's ribbon tabs as tab items and keeps the profile's model tab list in step with
 * edits to that item collection. Items are built once, on the first read of TabItems, from the
 * profile's custom UI tabs. A CollectionChanged handler then mirrors removals and insertions into
 * the model list and moves the element event subscriptions with them. The constructor selects the
 * first tab, which forces that first build.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Plugin;
using CofArtefact = DrameVel.Cof.ApplicationBuilder.Model.CofArtefact;
using CustomTab = DrameVel.Cof.ApplicationBuilder.Model.Custom.CustomTab;
using Tab = DrameVel.Cof.ApplicationBuilder.Model.Tab;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    internal class CofRibbonTabControlViewModel : CofArtefactTabControlViewModelImpl
    {
        /// <summary>
        /// Built lazily and then reused. When Profile is null it is replaced with a fresh empty
        /// collection on each read.
        /// </summary>
        private ObservableCollection<ICofArtefactTabItemViewModel> _tabItems;

        public CofRibbonTabControlViewModel(ProfileViewModel profile) : base(profile)
        {
            // FirstOrDefault gives null when the profile has no tabs, so an empty ribbon starts
            // with nothing selected.
            SelectedTabItem = TabItems.FirstOrDefault();
        }

        public override ObservableCollection<ICofArtefactTabItemViewModel> TabItems
        {
            get
            {
                if (Profile == null)
                {
                    // No sync handler is attached to this empty collection, so items added to it
                    // never reach a model.
                    return (this._tabItems = new ObservableCollection<ICofArtefactTabItemViewModel>());
                }

                if (this._tabItems == null)
                {
                    try
                    {
                        // Each model tab is wrapped in a three-state element view model for the
                        // ribbon artefact. Item order matches the model list order, which the
                        // index-based sync below relies on.
                        this._tabItems = new ObservableCollection<ICofArtefactTabItemViewModel>(Profile.Profile.CofCustomUi.CofTabs.Select(t => new CofRibbonTabItemViewModel(new CofElementThreeStateViewModel(t, CofArtefact.RibbonArtefact), Profile, this)));

                        foreach (var t in this._tabItems)
                        {
                            // Subscribed here for the initial items. The collection handler
                            // handles later items, so every item is subscribed exactly while it is
                            // in the collection.
                            t.RootElement.PropertyChanged += OnPropertyChanged;
                            t.RootElement.ValidationStatusChanged += OnValidationStatusChanged;
                        }

                        // Removals are applied before insertions, so a move (old and new items in
                        // one event) deletes the tab from the model and then re-inserts it at the
                        // new index.
                        this._tabItems.CollectionChanged += (sender, e) =>
                        {
                            if (e.OldItems != null)
                            {
                                foreach (ICofArtefactTabItemViewModel i in e.OldItems)
                                {
                                    Profile.Profile.CofCustomUi.CofTabs.Remove((Tab) i.RootElement.CofElement);
                                    i.RootElement.PropertyChanged -= OnPropertyChanged;
                                    i.RootElement.ValidationStatusChanged -= OnValidationStatusChanged;
                                }
                            }

                            if (e.NewItems != null)
                            {
                                // NewStartingIndex is -1 when the change carries no position, and
                                // those items are appended. Otherwise consecutive indexes are
                                // used. Example: two items added at index 3 go to model positions
                                // 3 and 4.
                                var index = e.NewStartingIndex;
                                foreach (ICofArtefactTabItemViewModel i in e.NewItems)
                                {
                                    if (index >= 0)
                                    {
                                        Profile.Profile.CofCustomUi.CofTabs.Insert(index++, (Tab) i.RootElement.CofElement);
                                    }
                                    else
                                    {
                                        Profile.Profile.CofCustomUi.CofTabs.Add((Tab) i.RootElement.CofElement);
                                    }
                                    i.RootElement.PropertyChanged += OnPropertyChanged;
                                    i.RootElement.ValidationStatusChanged += OnValidationStatusChanged;
                                }
                            }
                        };
                    }
                    catch (Exception e)
                    {
                        TraceLog.Error(ApplicationBuilderLogCategory.Default, e, "An Error occured while trying to get Ribbon tab items.");
                        this._tabItems = new ObservableCollection<ICofArtefactTabItemViewModel>();
                    }
                }

                // This runs on every read, not only on the first build, so the add placeholder row
                // stays at the end of the default view for editable profiles.
                if (Profile.IsEditableProfile)
                {
                    ((System.ComponentModel.IEditableCollectionView) System.Windows.Data.CollectionViewSource.GetDefaultView(this._tabItems)).NewItemPlaceholderPosition = System.ComponentModel.NewItemPlaceholderPosition.AtEnd;
                }

                return this._tabItems;
            }
        }

        public override bool CanManageGroup
        {
            get { return true; }
        }

        public override string NewRootElementCaption
        {
            get { return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.NewGroup", "New Group"); }
        }

        /// <summary>
        /// Builds new items the same way as the initial list, so added tabs get the same ribbon
        /// wrapper.
        /// </summary>
        protected override ICofArtefactTabItemViewModel GetNewTabItemViewModel(ICofElement tab)
        {
            return new CofRibbonTabItemViewModel(new CofElementThreeStateViewModel(tab, CofArtefact.RibbonArtefact), Profile, this);
        }

        public override CofArtefact Artefact
        {
            get { return CofArtefact.RibbonArtefact; }
        }
    }
}

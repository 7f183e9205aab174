/*
 * Abstract base view model for a tab control that shows one tab item per root element of an
 * artefact, such as the ribbon or backstage, for a profile being edited. Subclasses supply the tab
 * list, the artefact, a caption and a factory that turns a new element into a tab item. The base
 * adds a popup that shows or hides every element of the selected tab, and it adds and deletes
 * custom tabs. Each add or delete is reported to the owning profile through TrySetIsChanged with
 * event args that carry the artefact. All commands are created lazily on first access and then
 * reused.
 */
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.View;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Utils;
using DrameVel.Cof.FrameworkExt.UI.Utilities;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Common;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using DrameVel.Cof.Interfaces.Localisation;


namespace DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces
{
    internal abstract class CofArtefactTabControlViewModelImpl : CofViewModelBase, ICofArtefactTabControlViewModel
    {
        private ICofArtefactTabItemViewModel _selectedTab;
        private readonly ProfileViewModel _profile;
        private RelayCommand _showAllCommand;
        private RelayCommand _hideAllCommand;
        private bool _isShowHideAllPopupOpen;
        private RelayCommand _showHideAllPopupCommand;
        private RelayCommand _newTabCommand;
        private RelayCommand _deleteSelectedTabItemCommand;

        protected CofArtefactTabControlViewModelImpl(ProfileViewModel profile)
        {
            this._profile = profile;
        }

        public abstract ObservableCollection<ICofArtefactTabItemViewModel> TabItems { get; }

        public ICofArtefactTabItemViewModel SelectedTabItem
        {
            get => this._selectedTab;
            set => this.SetProperty(() => this.SelectedTabItem, ref this._selectedTab, value);
        }

        public ProfileViewModel Profile => this._profile;

        public abstract string NewRootElementCaption { get; }

        public virtual bool CanManageGroup => false;

        public virtual bool CanHaveCustomTab => true;

        public virtual bool CanHaveRootElement => true;

        public abstract CofArtefact Artefact { get; }

        public string ShowAllCaption => LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ShowAllElements", "Show all elements of {0}", this.SelectedTabItem?.Label);

        public string HideAllCaption => LocalisationGlobals.CofTexts.GetLocalizedText("lbl.HideAllElements", "Hide all elements of {0}", this.SelectedTabItem?.Label);

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this reads as (the root element is not fully
        /// checked and the tab belongs to the ribbon) or (any tree root is not fully checked).
        /// IsChecked is nullable, so a partly checked root (null) counts for both show and hide.
        /// For example, a backstage tab whose roots are all true gives false.
        /// </summary>
        public bool CanShowAll => this.SelectedTabItem != null && (this.SelectedTabItem.RootElement.IsChecked != true && CofArtefact.RibbonArtefact.Equals(this.SelectedTabItem?.Artefact) || this.SelectedTabItem.TreeViewRootElements.Any(c => c.IsChecked != true));

        public bool CanHideAll => this.SelectedTabItem != null && (this.SelectedTabItem.RootElement.IsChecked != false && CofArtefact.RibbonArtefact.Equals(this.SelectedTabItem?.Artefact) || this.SelectedTabItem.TreeViewRootElements.Any(c => c.IsChecked != false));

        /// <summary>
        /// Neither command has a can-execute check, so both rely on the popup, whose command is
        /// only enabled when showing or hiding is possible.
        /// </summary>
        public ICommand ShowAllCommand => this._showAllCommand ?? (this._showAllCommand = new RelayCommand(() => this.UpdateVisibilities(true)));

        public ICommand HideAllCommand => this._hideAllCommand ?? (this._hideAllCommand = new RelayCommand(() => this.UpdateVisibilities(false)));

        /// <summary>
        /// Closes the popup first, so it disappears once an action is chosen. Only elements whose
        /// state differs are set, and the root element is set only for ribbon tabs, matching
        /// CanShowAll and CanHideAll. Both of those are computed and raise no change notice of
        /// their own, so they are raised here.
        /// </summary>
        private void UpdateVisibilities(bool visibility)
        {
            this.IsShowHideAllPopupOpen = false;
            foreach (CofElementThreeStateViewModel treeViewRootElement in this.SelectedTabItem.TreeViewRootElements)
            {
                if (treeViewRootElement.IsChecked != visibility)
                    treeViewRootElement.IsChecked = new bool?(visibility);
            }
            if (CofArtefact.RibbonArtefact.Equals(this.SelectedTabItem.Artefact))
                this.SelectedTabItem.RootElement.IsChecked = new bool?(visibility);
            this.RaisePropertyChanged("CanShowAll");
            this.RaisePropertyChanged("CanHideAll");
        }

        public bool IsShowHideAllPopupOpen
        {
            get => this._isShowHideAllPopupOpen;
            set => this.SetProperty(() => this.IsShowHideAllPopupOpen, ref this._isShowHideAllPopupOpen, value);
        }

        /// <summary>
        /// Toggles the popup. Only when it opens are the two flags and the two captions refreshed,
        /// because they depend on the tab selected and its states at that moment. The command is
        /// disabled when the selected tab can be neither shown nor hidden.
        /// </summary>
        public ICommand ShowHideAllPopupCommand => this._showHideAllPopupCommand ?? (this._showHideAllPopupCommand = new RelayCommand(() =>
        {
            this.IsShowHideAllPopupOpen = !this.IsShowHideAllPopupOpen;
            if (!this.IsShowHideAllPopupOpen)
                return;
            this.RaisePropertyChanged("CanShowAll");
            this.RaisePropertyChanged("ShowAllCaption");
            this.RaisePropertyChanged("CanHideAll");
            this.RaisePropertyChanged("HideAllCaption");
        }, () => this.CanShowOrHideAll()));

        private bool CanShowOrHideAll()
        {
            return this.CanShowAll || this.CanHideAll;
        }

        public ICommand NewTabCommand => this._newTabCommand ?? (this._newTabCommand = new RelayCommand(new Action(this.AddTab), new Func<bool>(this.CanAddTab)));

        /// <summary>
        /// Both handlers have event-handler signatures and forward to the profile, which updates
        /// its validation status or decides from the event args whether to mark itself as changed.
        /// </summary>
        protected void OnValidationStatusChanged(object sender, EventArgs eventArgs)
        {
            this.Profile.UpdateValidationStatus();
        }

        protected void OnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            this.Profile.TrySetIsChanged(propertyChangedEventArgs);
        }

        /// <summary>
        /// Adding tabs is allowed only in an editable profile and only for the ribbon or backstage
        /// artefact.
        /// </summary>
        protected bool CanAddTab()
        {
            return this.Profile.IsEditableProfile && (CofArtefact.RibbonArtefact.Equals(this.Artefact) || CofArtefact.BackstageArtefact.Equals(this.Artefact));
        }

        protected abstract ICofArtefactTabItemViewModel GetNewTabItemViewModel(ICofElement tab);

        protected virtual void AddTab()
        {
            // The dialog is shown modally. A null NewControl means it was closed without creating
            // a control, so nothing changes. Otherwise the new tab is added, selected and reported
            // as a change with no property name and this artefact.
            var newControlView = new NewControlView(null, null,Artefact);
            ViewManager.ShowAsOfficeDialog(newControlView, true);
            ICofElement newControl = newControlView.NewControl;
            if (newControl == null)
                return;
            ICofArtefactTabItemViewModel tabItemViewModel = this.GetNewTabItemViewModel(newControl);
            this.TabItems.Add(tabItemViewModel);
            this.SelectedTabItem = tabItemViewModel;
            this.Profile.TrySetIsChanged(new CofElementPropertyChangedEventArgs(null, this.Artefact));
        }

        public ICommand DeleteSelectedTabItemCommand => this._deleteSelectedTabItemCommand ?? (this._deleteSelectedTabItemCommand = new RelayCommand(new Action(this.DeleteSelectedTabItem), () => this.CanDeleteSelectedTabItem));

        /// <summary>
        /// A tab can be deleted only if the profile is editable, the selected root element is a Tab
        /// that is custom and has only custom sub-controls, and the artefact is the ribbon or
        /// backstage.
        /// </summary>
        protected bool CanDeleteSelectedTabItem => this.Profile.IsEditableProfile && this.SelectedTabItem?.RootElement?.CofElement is Tab cofElement && cofElement.IsCustomControl && cofElement.HasOnlyCustomSubControls && (CofArtefact.RibbonArtefact.Equals(this.Artefact) || CofArtefact.BackstageArtefact.Equals(this.Artefact));

        protected void DeleteSelectedTabItem()
        {
            if (this.SelectedTabItem == null)
                return;
            Tab cofElement = this.SelectedTabItem.RootElement.CofElement as Tab;
            // The tab's identifier is unregistered from the custom UI before the item is removed.
            // After removal the first remaining tab is selected, or null if none remain.
            this.Profile.Profile.CofCustomUi.UnregisterIdentifier(cofElement.Id, this.Artefact);
            this.TabItems.Remove(this.SelectedTabItem);
            this.SelectedTabItem = this.TabItems.FirstOrDefault<ICofArtefactTabItemViewModel>();
            this.Profile.TrySetIsChanged(new CofElementPropertyChangedEventArgs(null, this.Artefact));
        }

        /// <summary>
        /// Every tab is visited, with no early exit, so a recursive run validates all root elements
        /// even after one fails. A non-recursive run reads each cached IsValid instead. An empty
        /// tab list gives true.
        /// </summary>
        public bool Validate(bool recursive)
        {
            bool isValid = true;
            foreach (ICofArtefactTabItemViewModel tabItem in this.TabItems)
            {
                if (recursive && !tabItem.RootElement.ValidateElement(true) || !recursive && !tabItem.RootElement.IsValid)
                    isValid = false;
            }
            return isValid;
        }
    }
}

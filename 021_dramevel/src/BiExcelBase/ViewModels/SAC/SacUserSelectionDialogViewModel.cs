using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using dramevel.ip.bi.pioneer.core.models;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using System.Threading.Tasks;
using System.Windows.Data;
using System.Windows.Input;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.SAC.Users;
using System.Threading;
using System.Windows.Threading;

namespace BiExcelBase.ViewModels.SAC
{
    /// <summary>
    /// A dialog that allows selecting users from a list.
    /// </summary>
    public class SacUserSelectionDialogViewModel : ViewModelBase, ISupportDialogResult, ICloseable, IDisposable
    {
        /// <summary>
        /// Backing field for <see cref="ShowSelectedText"/>.
        /// </summary>
        private string _showSelectedText = CoLanguageOptions.GetLocalizedText("btn.Selector.ShowSelected", "Show Selected");

        /// <summary>
        /// The manager object that is needed to load the right user information. 
        /// </summary>
        private UsersManager _manager;

        /// <summary>
        /// The current dataProvider coresponding to the users.
        /// </summary>
        private ICrDataProvider _dataProvider;

        /// <summary>
        /// List of useremails that should be preselected.
        /// </summary>
        private readonly List<string> _userPreselection;

        /// <summary>
        /// Captured in the constructor so that users loaded on another thread are added on the
        /// thread that created this view model.
        /// </summary>
        private readonly Dispatcher _currentDispatcher;
        
        private string _searchText;

        private ICollectionView _availableUserView;

        private bool _onlyShowChecked;

        /// <summary>
        /// Indicates whether the user has changed anything and wants to keep these changes.
        /// </summary>
        public bool? DialogResult { get; private set; }

        /// <summary>
        /// All users that were found and could be access. 
        /// </summary>
        public ObservableCollection<SacUserSelectionGranteeViewModel> AvailableUsers { get; private set; }

        /// <summary>
        /// View on <see cref="AvailableUsers"/> after filtering.
        /// </summary>
        public ICollectionView AvailableUserView
        {
            get => _availableUserView;
            set => Set(ref _availableUserView, value);
        }

        /// <summary>
        /// The text to use on the show selected button.
        /// </summary>
        public string ShowSelectedText
        {
            get => _showSelectedText;
            private set => Set(ref _showSelectedText, value);
        }

        /// <summary>
        /// Title of the dialog
        /// </summary>
        public string DialogTitle { get; }

        /// <summary>
        /// Search for the value entered by the user.
        /// </summary>
        public string SearchText
        {
            get => _searchText;
            set
            {
                if (Set(ref _searchText, value))
                {
                    UpdateFiltering();
                }
            }
        }

        /// <summary>
        /// As with SearchText, the filter is rerun only when the value really changes, because Set
        /// returns false for an equal value.
        /// </summary>
        public bool OnlyShowChecked
        {
            get => _onlyShowChecked;
            set
            {
                if (Set(ref _onlyShowChecked, value))
                {
                    UpdateFiltering();
                    if (value)
                    {
                        ShowSelectedText = CoLanguageOptions.GetLocalizedText("btn.Selector.ShowAll","Show All");
                    }
                    else
                    {
                        ShowSelectedText = CoLanguageOptions.GetLocalizedText("btn.Selector.ShowSelected", "Show Selected");
                    }
                }
            }
        }

        #region Commands

        /// <summary>
        /// These getters build a new command on every read.
        /// </summary>
        public ICommand ClearSearchCommand => new RelayCommand(ExecuteClearSearchCommand);

        public ICommand CloseCommand => new RelayCommand(ExecuteCloseCommand, CanExecuteCloseCommand);

        public ICommand OkCommand => new RelayCommand(ExecuteOkCommand, CanExecuteOkCommand);

        public ICommand CancelCommand => new RelayCommand(ExecuteCancelCommand, CanExecuteCancelCommand);

        public ICommand ToggleShowSelectedCommand =>  new RelayCommand(ExecuteToggleShowSelectedCommand, CanExecuteToggleShowSelectedCommand);
        #endregion

        #region UI-Texts
        /// <summary>
        /// OK button label text.
        /// </summary>
        public string OkButtonText { get; } = CoLanguageOptions.GetLocalizedText("btn.Ok", "OK");

        /// <summary>
        /// Cancel button label text.
        /// </summary>
        public string CancelButtonText { get; } = CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");

        /// <summary>
        /// Column title for Users ID.
        /// </summary>
        public string IdColumnText { get; } = CoLanguageOptions.GetLocalizedText("lbl.SacUserDialog.Id", "Id");

        /// <summary>
        /// Column title for Users Display Names.
        /// </summary>
        public string DisplayNameColumnText { get; } = CoLanguageOptions.GetLocalizedText("lbl.SacUserDialog.DisplayName", "Display Name");
        #endregion

        /// <summary>
        /// This constructor sets only the title. No users are loaded, AvailableUsers stays null,
        /// and filtering and the toggle command do nothing.
        /// </summary>
        public SacUserSelectionDialogViewModel()
        {
            DialogTitle = CoLanguageOptions.GetLocalizedText("mni.SacVersPane.ShareCbx.ROnly", "Share as Read Only");
        }

        public SacUserSelectionDialogViewModel(ICrDataProvider dataProvider, List<string> userPreselection, bool readOnly, string versionName)
        {
            if (!string.IsNullOrWhiteSpace(versionName))
            {
                DialogTitle = readOnly ? CoLanguageOptions.GetLocalizedText("mni.SacVersPane.ShareCbx.ROnly", "Share as Read Only") + $": {versionName}" : CoLanguageOptions.GetLocalizedText("mni.SacVersPane.ShareCbx.RWrite", "Share as Read And Write") + $": {versionName}";
            }
            else
            {
                DialogTitle = readOnly ? CoLanguageOptions.GetLocalizedText("mni.SacVersPane.ShareCbx.ROnly", "Share as Read Only") : CoLanguageOptions.GetLocalizedText("mni.SacVersPane.ShareCbx.RWrite", "Share as Read And Write");
            }

            // Requires the active application to be a ModelApplicationBase; the cast throws
            // otherwise.
            _manager = ((ModelApplicationBase)CrSession.Instance.ActiveApplication).SacUsersManager;

            _dataProvider = dataProvider;
            _userPreselection = userPreselection;

            _currentDispatcher = Dispatcher.CurrentDispatcher;

            // Started without awaiting. AvailableUsers stays null until loading finishes, and the
            // null checks in filtering and toggling allow for that.
            LoadUsersAsync();
            
        }

        /// <summary>
        /// The users are loaded asynchronously.
        /// </summary>
        private async Task LoadUsersAsync()
        {
            List<User> userOfDataProvider = await _manager.GetUserOfDataProviderAsync(_dataProvider);
            List<SacUserSelectionGranteeViewModel> sacUserSelectionGranteeViewModels = new List<SacUserSelectionGranteeViewModel>();

            foreach (User usr in userOfDataProvider)
            {
                SacUserSelectionGranteeViewModel userViewModel = new SacUserSelectionGranteeViewModel(usr);

                // Preselection matches the user Id exactly and case-sensitively; a null
                // preselection list throws here.
                if (_userPreselection.Contains(usr.Id))
                {
                    userViewModel.IsChecked = true;
                }

                sacUserSelectionGranteeViewModels.Add(userViewModel);
            }

            AddUsers(sacUserSelectionGranteeViewModels);
        }

        private void AddUsers(List<SacUserSelectionGranteeViewModel> userViewModels)
        {

            // Calls itself again on the captured dispatcher when reached from another thread,
            // because the collection and its view belong to that dispatcher.
            if (_currentDispatcher.Thread != Thread.CurrentThread)
            {
                _currentDispatcher.Invoke(() => { AddUsers(userViewModels); });
                return;
            }

            // Repeated calls reuse the collection, so users added earlier are kept.
            if (AvailableUsers == null)
            {
                AvailableUsers = new ObservableCollection<SacUserSelectionGranteeViewModel>();
            }

            foreach (SacUserSelectionGranteeViewModel item in userViewModels)
            {
                AvailableUsers.Add(item);
            }

            AvailableUserView = CollectionViewSource.GetDefaultView(AvailableUsers);
            // The filter only reads IsVisible; UpdateFiltering sets that flag and then refreshes
            // the view.
            AvailableUserView.Filter = item => ((SacUserSelectionGranteeViewModel)item).IsVisible;

        }

        private void UpdateFiltering()
        {
            if (AvailableUsers == null || AvailableUsers.Count == 0)
            {
                return;
            }

            // Search texts shorter than three characters, e.g. "ab", are ignored, and only the
            // show-checked rule applies.
            if (string.IsNullOrWhiteSpace(SearchText) || SearchText.Length < 3)
            {
                foreach (SacUserSelectionGranteeViewModel item in AvailableUsers)
                {
                    item.IsVisible = !OnlyShowChecked || item.IsChecked;
                }
                
            }
            else
            {
                string searchTxt = SearchText.ToLowerInvariant();
                foreach (SacUserSelectionGranteeViewModel item in AvailableUsers)
                {

                    // A user matches on a substring of Id, user name or display name, ignoring
                    // case; a null display name counts as no match. For example, "mei" matches Id
                    // "MEIER".
                    if (item.User.Id.ToLower().Contains(searchTxt) || item.User.UserName.ToLower().Contains(searchTxt) || (item.User.DisplayName?.ToLower().Contains(searchTxt) ?? false))
                    {
                        if (!OnlyShowChecked || item.IsChecked)
                        {
                            item.IsVisible = true;
                        }
                        else
                        {
                            item.IsVisible = false;
                        }
                    }
                    else
                    {
                        item.IsVisible = false;
                    }
                }              
            }
            // Needed because changing IsVisible alone does not make the view run its filter again.
            AvailableUserView.Refresh();


        }

        /// <summary>
        /// Ok states that the user wants to change thinks and stores the changes.
        /// </summary>
        private void ExecuteOkCommand()
        {
            // DialogResult is set before closing so the RequestClose listener can read it.
            DialogResult = true;
            CloseCommand.Execute(null);

        }

        /// <summary>
        /// OK and Cancel are enabled only while something listens to RequestClose.
        /// </summary>
        private bool CanExecuteOkCommand() => CloseCommand.CanExecute(null);

        /// <summary>
        /// Cancel states that the user wants to change thinks but does not want to store the changes.
        /// </summary>
        private void ExecuteCancelCommand()
        { 
            DialogResult = false;
            CloseCommand.Execute(null);
        }

        private bool CanExecuteCancelCommand() => CloseCommand.CanExecute(null);

        /// <summary>
        /// Clear the search/filter of all entries
        /// </summary>
        private void ExecuteClearSearchCommand() => SearchText = string.Empty;

        /// <summary>
        /// Toggle the visibility all non-Checked entries
        /// </summary>
        private void ExecuteToggleShowSelectedCommand() => OnlyShowChecked = !OnlyShowChecked;

        /// <summary>
        /// Stays disabled until users have loaded.
        /// </summary>
        private bool CanExecuteToggleShowSelectedCommand() => AvailableUsers != null && AvailableUsers.Count != 0;
        #region Close Command

        /// <summary>
        /// Event handler to close the dialog.
        /// </summary>

        public event EventHandler<EventArgs> RequestClose;

        /// <summary>
        /// Evaluates if the RequestClose Event has any subscribers.
        /// </summary>
        /// <returns>True if any registered event handlers are registered, false if not.</returns>
        protected virtual bool CanExecuteCloseCommand() => RequestClose != null;

        /// <summary>
        /// Raises the RequestClose event.
        /// </summary>
        protected virtual void ExecuteCloseCommand() => RequestClose?.Invoke(this, null);

        #endregion

        #region IDisposable


        /// <summary>
        /// Free resources.
        /// </summary>
        public void Dispose()
        {
            // Only drops references; nothing is closed or unsubscribed.
            _manager = null;
            _dataProvider = null;
        }


        #endregion

    }
}

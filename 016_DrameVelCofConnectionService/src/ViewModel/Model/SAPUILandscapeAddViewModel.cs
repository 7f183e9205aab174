/*
 * Backs a page where the user picks a message server for a new HTTP destination. The constructor
 * binds a filterable view over the landscape manager's message-server collection. Typing in
 * FilterString refreshes that view, and Filter decides which entries stay visible. Once a server
 * is selected, the OK command navigates to the edit page and hands it that server and the caller's
 * save callback, so saving happens there and not here.
 */
using DrameVel.Cof.ConnectionService.ViewModel.Interfaces;
using DrameVel.Cof.Interfaces.Connection.Destination;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

using DrameVel.Cof.ConnectionService.View;
using DrameVel.Cof.ConnectionService.SAPUILandscape.V2;


namespace DrameVel.Cof.ConnectionService.ViewModel.Model
{
    internal class SAPUILandscapeAddViewModel : ViewModelBase, ISAPUILandscapeAddViewModel
    {
        private string _filterString;
        private ICollectionView _messageservers;
        private IDestination _selectedMessageserver;
        private Action<Http.HttpDestination> _saveCallback;

        public SAPUILandscapeAddViewModel(Action<Http.HttpDestination> saveCallback)
        {
            _saveCallback = saveCallback;

            // GetDefaultView returns the view that WPF shares for this collection, so the filter
            // set next also applies to every other binding to the same collection.
            _messageservers = CollectionViewSource.GetDefaultView(SapUiLandscapeManager.Instance.Messageservers);
            _messageservers.Filter = Filter;

            OkCommand = new RelayCommand<object>(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new RelayCommand<object>(ExecuteCancelCommand);
            ClearFilterCommand = new RelayCommand(ClearFilter, CanClearFilter);
        }

        public ICommand OkCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand ClearFilterCommand { get; set; }

        public ICollectionView Messageservers
        {
            get { return _messageservers; }
        }

        public string FilterString
        {
            get { return _filterString; }
            set
            {
                // Refresh re-runs Filter over every item, because the view does not react to the
                // field change on its own.
                Set(ref _filterString, value);
                if (_messageservers != null)
                {
                    _messageservers.Refresh();
                }
            }
        }

        public IDestination SelectedMessageserver
        {
            get { return _selectedMessageserver; }
            set { Set(ref _selectedMessageserver, value); }
        }

        /// <summary>
        /// Items that are not destinations are always hidden. An empty or null filter shows every
        /// destination. Otherwise an item stays if the filter is a case-insensitive,
        /// invariant-culture substring of its Name, or failing that of its Description; e.g. filter
        /// "prd" keeps Name "PRD100".
        /// </summary>
        public bool Filter(object obj)
        {
            var ms = obj as IDestination;
            bool filter = false;

            if (ms != null)
            {

                if (string.IsNullOrEmpty(_filterString))
                {
                    filter = true;
                }
                else
                {
                    if (!string.IsNullOrEmpty(ms.Name)
                        && CultureInfo.InvariantCulture.CompareInfo.IndexOf(ms.Name, _filterString, CompareOptions.IgnoreCase) >= 0)
                    {
                        filter = true;
                    }
                    else if (!string.IsNullOrEmpty(ms.Description)
                        && CultureInfo.InvariantCulture.CompareInfo.IndexOf(ms.Description, _filterString, CompareOptions.IgnoreCase) >= 0)
                    {
                        filter = true;
                    }
                }
            }

            return filter;
        }

        private void ClearFilter()
        {
            // Setting the property rather than the field also refreshes the view, so all entries
            // show again.
            FilterString = null;
        }

        private bool CanClearFilter()
        {
            return !string.IsNullOrEmpty(FilterString);
        }

        private void ExecuteOkCommand(object parameter)
        {
            var page = parameter as Page;
            // The edit view model picks new or update mode from the server object's runtime type,
            // and it calls _saveCallback when the user saves.
            page.NavigationService.Navigate(new SAPUILandscapeEditPage(new SAPUILandscapeEditViewModel(SelectedMessageserver, _saveCallback)));
        }

        private bool CanExecuteOkCommand(object parameter)
        {
            if (SelectedMessageserver == null)
                return false;

            else
                return true;
        }

        private void ExecuteCancelCommand(object parameter)
        {
            var page = parameter as Page;
            page.NavigationService.GoBack();
        }
    }
}

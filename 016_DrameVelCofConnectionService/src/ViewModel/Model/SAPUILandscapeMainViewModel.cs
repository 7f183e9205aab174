/*
 * Backs the main landscape page: a filterable list of HTTP destinations with commands to choose,
 * add, edit and remove entries. After each add or remove, InitializeDestinations rebuilds the
 * list's collection view from a new sequence and raises a change so the bound control picks up the
 * new view. Add and Edit navigate to other pages and pass one of two callbacks; those callbacks
 * write to the landscape manager and, for additions, extend the list. OK hands the selection to
 * OnReturn, which the caller must set beforehand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

using DrameVel.Cof.ConnectionService.Http;
using DrameVel.Cof.ConnectionService.View;
using DrameVel.Cof.ConnectionService.SAPUILandscape.V2;
using DrameVel.Cof.Interfaces.Connection.Destination;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.ConnectionService.ViewModel.Interfaces;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using DrameVel.Cof.Framework.Logging;


namespace DrameVel.Cof.ConnectionService.ViewModel.Model
{
    internal class SAPUILandscapeMainViewModel : ViewModelBase, ISAPUILandscapeMainViewModel
    {
        private IHttpDestination _selectedDestination;
        /// <summary>
        /// When true, Add first shows the message-server picker instead of an empty edit page.
        /// </summary>
        private bool _targetMssageservers;
        /// <summary>
        /// Turns the HttpDestination built on the edit page into the IHttpDestination stored in the
        /// manager and the list.
        /// </summary>
        private Func<HttpDestination, IHttpDestination> _destinationFactory;
        private ICollectionView _destinations;
        private string _filterString;

        public SAPUILandscapeMainViewModel(List<IHttpDestination> destinations, bool targetMssageservers, Func<HttpDestination, IHttpDestination> destinationFactory)
        {
            if (destinations == null)
            {
                throw new ArgumentNullException(nameof(destinations));
            }

            if (destinationFactory == null)
            {
                throw new ArgumentNullException(nameof(destinationFactory));
            }

            InitializeDestinations(destinations);
            _targetMssageservers = targetMssageservers;
            _destinationFactory = destinationFactory;

            OkCommand = new RelayCommand<object>(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new RelayCommand<object>(ExecuteCancelCommand);
            AddCommand = new RelayCommand<object>(ExecuteAddCommand);
            EditCommand = new RelayCommand<object>(ExecuteEditCommand, CanExecuteEditCommand);
            RemoveCommand = new RelayCommand<object>(ExecuteRemoveCommand, CanExecuteRemoveCommand);
        }

        /// <summary>
        /// Each call replaces the view with a new one over the given sequence. The filter keeps
        /// using the current _filterString, so an active filter survives the rebuild.
        /// </summary>
        private void InitializeDestinations(IEnumerable<IHttpDestination> destinations)
        {
            _destinations = CollectionViewSource.GetDefaultView(destinations);
            _destinations.Filter = Filter;
            RaisePropertyChanged(nameof(Destinations));
        }

        public Action<IDestination> OnReturn { get; set; }

        public ICommand OkCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand AddCommand { get; set; }
        public ICommand EditCommand { get; set; }
        public ICommand RemoveCommand { get; set; }

        public ICollectionView Destinations
        {
            get { return _destinations; }
        }

        public string FilterString
        {
            get { return _filterString; }
            set
            {
                Set(ref _filterString, value);
                if (_destinations != null)
                {
                    _destinations.Refresh();
                }
            }
        }

        public IHttpDestination SelectedDestination
        {
            get { return _selectedDestination; }
            set { Set(ref _selectedDestination, value); }
        }

        /// <summary>
        /// Same rule as the add page: non-destinations are hidden and an empty filter shows all.
        /// Otherwise an item stays if the filter is a case-insensitive substring of its Name or
        /// Description.
        /// </summary>
        public bool Filter(object obj)
        {
            var destination = obj as IDestination;
            bool filter = false;

            if (destination != null)
            {

                if (string.IsNullOrEmpty(_filterString))
                {
                    filter = true;
                }
                else
                {
                    if (!string.IsNullOrEmpty(destination.Name)
                        && CultureInfo.InvariantCulture.CompareInfo.IndexOf(destination.Name, _filterString, CompareOptions.IgnoreCase) >= 0)
                    {
                        filter = true;
                    }
                    else if (!string.IsNullOrEmpty(destination.Description)
                        && CultureInfo.InvariantCulture.CompareInfo.IndexOf(destination.Description, _filterString, CompareOptions.IgnoreCase) >= 0)
                    {
                        filter = true;
                    }
                }
            }

            return filter;
        }



        private void ExecuteOkCommand(object parameter)
        {
            // OnReturn has no default value, so it must be assigned before OK can run.
            OnReturn.Invoke(_selectedDestination);
        }


        private bool CanExecuteOkCommand(object parameter)
        {
            if (SelectedDestination != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The parameter is resolved at runtime, so whatever is passed must have a Parent that
        /// offers a Close method.
        /// </summary>
        private void ExecuteCancelCommand(object parameter)
        {
            ((dynamic)parameter).Parent.Close();
        }

        private void ExecuteAddCommand(object parameter)
        {
            var page = parameter as Page;

            // Both paths reach the edit page and save through SaveNewDestinationCallback; with
            // _targetMssageservers set, the user first picks a message server on the add page.
            if (_targetMssageservers)
            {
                page.NavigationService.Navigate(new SAPUILandscapeAddPage(new SAPUILandscapeAddViewModel(SaveNewDestinationCallback)));
            }
            else
            {
                page.NavigationService.Navigate(new SAPUILandscapeEditPage(new SAPUILandscapeEditViewModel(null, SaveNewDestinationCallback)));
            }


        }

        private void ExecuteEditCommand(object parameter)
        {
            var page = parameter as Page;
            // The edit view model works on a clone only if the selection is an HttpDestination;
            // otherwise it treats the selection as a message server for a new entry.
            page.NavigationService.Navigate(new SAPUILandscapeEditPage(new SAPUILandscapeEditViewModel(SelectedDestination, SaveUpdatedDestinationCallback)));
        }

        private bool CanExecuteEditCommand(object parameter)
        {
            return (SelectedDestination != null);
        }

        private void ExecuteRemoveCommand(object parameter)
        {
            string message = LocalisationGlobals.CofTexts.GetLocalizedText("msg.DeleteConfirm", "Are you sure that you want to permanently delete selected ({0}) item ?", SelectedDestination.Name);
            string caption = LocalisationGlobals.CofTexts.GetLocalizedText("tit.Confirmation", "Confirmation");

            // Nothing changes unless the user answers Yes.
            if (MessageBox.Show(message, caption, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                try
                {
                    // The manager is updated first, so if the removal throws, the list keeps the
                    // entry and the error is shown.
                    SapUiLandscapeManager.Instance.RemoveAoService(SelectedDestination);

                    //remove from list
                    string removedDestinationUuid = SelectedDestination.Uuid;
                    // The selection is cleared before the rebuild so no command acts on the
                    // removed item.
                    SelectedDestination = null;
                    // Every entry whose Uuid equals the removed one is dropped; the result is a
                    // lazy sequence over the previous source.
                    var replacementDest = _destinations.SourceCollection.Cast<IHttpDestination>().Where(dest => (dest.Uuid != removedDestinationUuid));

                    InitializeDestinations(replacementDest);
                }
                catch (Exception exception)
                {
                    TraceLog.Error(FrameworkLogCategory.Default,
                                   exception,
                                   "Could not delete Ao Destination from SapUiLandscape");

                    MessageBox.Show(LocalisationGlobals.CofTexts.GetLocalizedText("msg.DeleteError", "Could not delete selected item from SAP UI Landscape"),
                                    LocalisationGlobals.CofTexts.GetLocalizedText("tit.Error", "Error"),
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Error);
                }
            }
        }

        private bool CanExecuteRemoveCommand(object parameter)
        {
            return (SelectedDestination != null);
        }

        private void SaveNewDestinationCallback(HttpDestination destination)
        {
            if (destination == null)
            {
                return;
            }
            // The manager add runs before the list changes. If it throws, the exception reaches
            // the edit page, which logs it and shows the add error.
            IHttpDestination connectionDestination = _destinationFactory(destination);
            SapUiLandscapeManager.Instance.AddAoService(connectionDestination);

            // The source is copied into a new list, the new entry is appended and the result is
            // wrapped in a new view; e.g. three entries become four.
            var temp = _destinations.SourceCollection.Cast<IHttpDestination>().ToList();
            temp.Add(connectionDestination);

            InitializeDestinations(temp);
        }

        /// <summary>
        /// The edit page copies the saved fields into the listed object, so only the manager is
        /// updated and the view is not rebuilt.
        /// </summary>
        private void SaveUpdatedDestinationCallback(HttpDestination destination)
        {
            // A null destination is ignored and the manager is left untouched.
            if (destination == null)
            {
                return;
            }

            SapUiLandscapeManager.Instance.UpdateAoService(destination);
        }
    }
}

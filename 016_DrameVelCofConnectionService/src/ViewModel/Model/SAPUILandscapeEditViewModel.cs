/*
 * Drives the page that creates or edits one HTTP destination in the SAP UI landscape. The
 * constructor picks a mode: an HttpDestination argument is edited as a clone, and anything else
 * starts a fresh destination, optionally bound to a given message server. The page binds to
 * Destination, System and SchemeIndex. OK requires a name and an absolute server root URI; it then
 * hands the destination to the save callback, copies the stored fields back onto the listed object
 * and navigates back to the first page. If the callback fails, the error is logged and shown, and
 * the page stays open.
 */
using DrameVel.Cof.ConnectionService.Http;
using DrameVel.Cof.ConnectionService.SAPUILandscape;
using DrameVel.Cof.ConnectionService.ViewModel.Interfaces;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Connection.Destination;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Localisation;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DrameVel.Cof.ConnectionService.ViewModel.Model
{
    public class SAPUILandscapeEditViewModel : ViewModelBase, ISAPUILandscapeEditViewModel
    {
        /// <summary>
        /// Chooses the title and the error texts; only Update has a listed object to copy back
        /// into.
        /// </summary>
        private enum Mode
        {
            New,
            Update
        }

        private SAPUILandscapeEditViewModel.Mode _mode;
        private Action<HttpDestination> _saveCallback;
        private string _title;
        private HttpDestination _destination;
        /// <summary>
        /// The object shown in the caller's list; it is null in New mode.
        /// </summary>
        private HttpDestination _listedDestination;
        private string _system;
        private bool _systemIsReadOnly;

        public SAPUILandscapeEditViewModel(IDestination destination, Action<HttpDestination> saveCallback)
        {
            // An existing HTTP destination is edited as a copy, so the listed object changes only
            // when the user saves.
            if (destination is HttpDestination)
            {
                _mode = Mode.Update;
                Title = LocalisationGlobals.CofTexts.GetLocalizedText("tit.EditConnection", "Edit Connection");

                _listedDestination = destination as HttpDestination;
                Destination = _listedDestination.Clone() as HttpDestination;
                // When the destination has a message server, its name is shown as the system and
                // locked so it cannot be changed.
                if (Destination.MessageServer != null)
                {
                    System = Destination.MessageServer.Name;
                    SystemIsReadOnly = true;
                }
            }
            else
            {
                _mode = Mode.New;
                Title = LocalisationGlobals.CofTexts.GetLocalizedText("tit.AddConnection", "Create new Connection");

                // A new destination is built with a fresh GUID string passed to its constructor.
                Destination = new HttpDestination(Guid.NewGuid().ToString());
                if (destination != null)
                {
                    System = destination.Name;
                    SystemIsReadOnly = true;

                    // The message server's Uuid becomes the Msid, so ExecuteOkCommand keeps it
                    // instead of falling back to the System text.
                    Destination.Msid = destination.Uuid;
                    Destination.MessageServer = destination;

                    //////run as work-around 
                    if (destination is SapGuiDestination)
                    {
                        Destination.Host = (destination as SapGuiDestination).Host;
                    }
                }
            }

            _saveCallback = saveCallback;

            OkCommand = new RelayCommand<object>(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new RelayCommand<object>(ExecuteCancelCommand);
        }

        public string Title
        {
            get { return _title; }
            set { Set(ref _title, value); }
        }

        public HttpDestination Destination
        {
            get { return _destination; }
            set 
            { 
                Set(ref _destination, value); 
                // SchemeIndex is derived from Destination.Scheme, so replacing the destination
                // must also notify bindings of that property.
                RaisePropertyChanged(nameof(SchemeIndex));
            }
        }

        public string System
        {
            get { return _system; }
            set { Set(ref _system, value); }
        }

        public bool SystemIsReadOnly
        {
            get { return _systemIsReadOnly; }
            set { Set(ref _systemIsReadOnly, value); }
        }

        /// <summary>
        /// Maps the scheme to a selector index: Https is 1 and any other scheme is 0. Writing 1
        /// sets Https, and any other value, e.g. 0 or 2, sets Http.
        /// </summary>
        public int SchemeIndex
        {
            get
            {
                return (Destination.Scheme.Value == HttpScheme.Https.Value) ? 1 : 0;
            }
            set
            {
                Destination.Scheme = (value == 1) ? HttpScheme.Https : HttpScheme.Http;
            }
        }

        public ICommand OkCommand { get; set; }
        public ICommand CancelCommand { get; set; }

        protected virtual void ExecuteOkCommand(object parameter)
        {
            try
            {
                // Without a message server Msid is empty, so the text typed into System is used as
                // the Msid.
                if (string.IsNullOrEmpty(Destination.Msid))
                {
                    Destination.Msid = this.System; // the system / url client/system
                }

                // Fields are copied back only after the callback returns, so an exception from the
                // save leaves the listed object unchanged.
                _saveCallback.Invoke(Destination);

                // Once saved, the listed object takes the fields that the landscape stores.
                if (_listedDestination != null)
                {
                    _listedDestination.Name = Destination.Name;
                    _listedDestination.Description = Destination.Description;
                    _listedDestination.Scheme = Destination.Scheme;
                    _listedDestination.Host = Destination.Host;
                    _listedDestination.Port = Destination.Port;
                    _listedDestination.Msid = Destination.Msid;
                }

                // and close
                var page = parameter as Page;
                // Steps back through the whole navigation history so the dialog returns to its
                // first page, including past an add page that led here.
                while (page.NavigationService.CanGoBack)
                {
                    page.NavigationService.GoBack();
                }
            }
            catch (Exception exception)
            {
                TraceLog.Error(FrameworkLogCategory.Default,
                               exception,
                               (_mode == Mode.New) ? "Could not add entry to SAP UI Landscape" : "Could not update entry in SAP UI Landscape");

                MessageBox.Show((_mode == Mode.New) ? LocalisationGlobals.CofTexts.GetLocalizedText("msg.AddError", "Could not add entry to SAP UI Landscape") : LocalisationGlobals.CofTexts.GetLocalizedText("msg.UpdateError", "Could not update entry in SAP UI Landscape"),
                                LocalisationGlobals.CofTexts.GetLocalizedText("tit.Error", "Error"),
                                MessageBoxButton.OK,
                                MessageBoxImage.Error);
            }
        }

        protected virtual bool CanExecuteOkCommand(object parameter)
        {
            // OK is enabled only with a non-empty name and a ServerRootUri that is a well-formed
            // absolute URI; a relative path such as "/sap/bc" keeps it disabled.
            if (!string.IsNullOrEmpty(Destination.Name)
                && Uri.IsWellFormedUriString(Destination.ServerRootUri, UriKind.Absolute))
            {
                return true;
            }

            return false;
        }

        protected virtual void ExecuteCancelCommand(object parameter)
        {
            // Leaves without calling the callback; in Update mode the edited clone is dropped and
            // the listed object is untouched.
            var page = parameter as Page;
            page.NavigationService.GoBack();
        }
    }
}

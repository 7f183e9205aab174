/*
 * Design-time view models that give the XAML designer fixed sample values for the select-user,
 * logon and landscape add, edit and main dialogs. Each implements the same interface as its
 * runtime view model, so the dialog bindings resolve in the designer. Setters that exist only for
 * an interface throw away their value, and every command stays null, so nothing here reacts to
 * input.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Data;
using System.Windows.Input;
using DrameVel.Cof.ConnectionService.Http;
using DrameVel.Cof.ConnectionService.SAPUILandscape;
using DrameVel.Cof.ConnectionService.ViewModel.Interfaces;
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.Authentication;
using DrameVel.Cof.Interfaces.Connection.Destination;

namespace DrameVel.Cof.ConnectionService.ViewModel.Design
{
    //Select user dialog

    internal class DesignSelectUserViewModel : ISelectUserViewModel
    {
        /// <summary>Title</summary>
        public string Title => "Select user";

        /// <summary>Cause message</summary>
        public string Cause { get => "User is not unique. Select a specific user"; set { } }

        /// <summary>Label for User</summary>
        public string UserLabel { get => "User"; set { } }

        /// <summary>User</summary>
        public string User { get => "User name"; set { } }
    }

    //Log on dialog
    internal class DesignRfcLoginViewModel : IRfcLoginViewModel
    {
        /// <summary>Title</summary>
        public string Title => "Login To System XYZ";

        /// <summary>Label for Client</summary>
        public string ClientLabel => "Client";

        /// <summary>Client</summary>
        public string Client { get => "000"; set { } }

        /// <summary>Label for Language</summary>
        public string LanguageLabel => "Language";

        /// <summary>Language</summary>
        public string Language { get => "EN"; set { } }

        /// <summary>Label for User</summary>
        public string UserLabel => "User";

        /// <summary>User</summary>
        public string User { get => "user"; set { } }

        /// <summary>Label for Password</summary>
        public string PasswordLabel => "Password";

        /// <summary>Password</summary>
        public string Password { get => "password"; set { } }

        /// <summary>Cause message</summary>
        public string Cause => "Please enter something here";

        /// <summary>Label for Options button</summary>
        public string OptionsLabel => "Options";

        /// <summary>Whether the client is read-only</summary>
        public bool IsClientReadOnly { get; }

        /// <summary>Whether the user is shown</summary>
        public bool ShowUser { get; } = true;

        /// <summary>Whether the password is shown</summary>
        public bool ShowPassword { get; } = true;

        /// <summary>Whether the options button is shown</summary>
        public bool ShowOptionsButton { get; } = true;
    }

    // UI Landscape Dialogs

    internal class DesignSAPUILandscapeAddViewModel : ISAPUILandscapeAddViewModel
    {
        /// <summary>
        /// Stored only; the sample list below is never filtered by it.
        /// </summary>
        public string FilterString { get; set; }

        /// <summary>
        /// Each read builds a new list and calls GetDefaultView on it, so the designer gets a fresh
        /// view over three fixed sample entries every time.
        /// </summary>
        public ICollectionView Messageservers => CollectionViewSource.GetDefaultView(
            new List<IDestination>()
            {
                new SapGuiDestination()
                {
                    // A new Guid is made on every read, so the entry identifiers change each time
                    // the property is evaluated.
                    Uuid = Guid.NewGuid().ToString(),
                    Name="BZH",
                    Description = "BZH System",
                    Protocol = Protocol.NwHttp,
                    AuthenticationType = AuthenticationType.Ticket
                },
                new SapGuiDestination()
                {
                    Uuid = Guid.NewGuid().ToString(),
                    Name="B4S",
                    Description = "BRS System",
                    Protocol = Protocol.NwHttp,
                    AuthenticationType = AuthenticationType.Ticket
                },
                new SapGuiDestination()
                {
                    Uuid = Guid.NewGuid().ToString(),
                    Name="KIW",
                    Description = "KIW System",
                    Protocol = Protocol.NwHttp,
                    AuthenticationType = AuthenticationType.Ticket
                }
            });

        /// <summary>
        /// Starts null, so no entry is preselected in the designer.
        /// </summary>
        public IDestination SelectedMessageserver { get; set; }

        /// <summary>
        /// These commands stay null, so buttons bound to them have no action in design mode.
        /// </summary>
        public ICommand OkCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand ClearFilterCommand { get; set; }
    }

    internal class DesignSAPUILandscapeEditViewModel : ISAPUILandscapeEditViewModel
    {
        /// <summary>
        /// No title is assigned, so a bound title shows empty at design time.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Expression-bodied, so every read creates a new destination with a new Guid, and changes
        /// made through one instance are gone on the next read.
        /// </summary>
        public HttpDestination Destination => new HttpDestination(Guid.NewGuid().ToString())
        {
            Name = "BZH",
            Description = "BZH System",
            Scheme = HttpScheme.Https,
            Host = "system-host.example",
            Port = 44120
        };

        /// <summary>
        /// Sample system name, matching the destination's Name.
        /// </summary>
        public string System { get; set; } = "BZH";

        /// <summary>
        /// Defaults to false, so the system field appears editable.
        /// </summary>
        public bool SystemIsReadOnly { get; set; }

        public int SchemeIndex { get; set; }

        public ICommand OkCommand { get; set; }

        public ICommand CancelCommand { get; set; }
    }

    internal class DesignSAPUILandscapeMainViewModel : ISAPUILandscapeMainViewModel
    {
        /// <summary>Title</summary>
        public string Title => "Logon";

        /// <summary>
        /// Stored but not applied to Destinations.
        /// </summary>
        public string FilterString { get; set; }

        /// <summary>
        /// Same three sample entries as the add dialog, rebuilt on every read into a new default
        /// view.
        /// </summary>
        public ICollectionView Destinations => CollectionViewSource.GetDefaultView(
            new List<IDestination>()
            {
                new SapGuiDestination()
                {
                    Uuid = Guid.NewGuid().ToString(),
                    Name="BZH",
                    Description = "BZH System",
                    Protocol = Protocol.NwHttp,
                    AuthenticationType = AuthenticationType.Ticket
                },
                new SapGuiDestination()
                {
                    Uuid = Guid.NewGuid().ToString(),
                    Name="B4S",
                    Description = "BRS System",
                    Protocol = Protocol.NwHttp,
                    AuthenticationType = AuthenticationType.Ticket
                },
                new SapGuiDestination()
                {
                    Uuid = Guid.NewGuid().ToString(),
                    Name="KIW",
                    Description = "KIW System",
                    Protocol = Protocol.NwHttp,
                    AuthenticationType = AuthenticationType.Ticket
                }
            });

        /// <summary>
        /// Starts null, so no entry is shown as selected.
        /// </summary>
        public IHttpDestination SelectedDestination { get; set; }

        /// <summary>
        /// Left null, so no receiver gets a chosen destination in design mode.
        /// </summary>
        public Action<IDestination> OnReturn { get; set; }

        /// <summary>
        /// The OK, cancel, add, edit and remove commands all stay null.
        /// </summary>
        public ICommand OkCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand AddCommand { get; set; }

        public ICommand EditCommand { get; set; }

        public ICommand RemoveCommand { get; set; }
    }
}

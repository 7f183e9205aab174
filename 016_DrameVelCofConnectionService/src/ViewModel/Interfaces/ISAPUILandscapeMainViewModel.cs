/*
 * Shows destinations in a collection view alongside a filter string, with one selected HTTP
 * destination, settable OK, Cancel, Add, Edit and Remove commands, and an OnReturn callback that
 * receives a destination.
 */
using DrameVel.Cof.Interfaces.Connection.Destination;
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace DrameVel.Cof.ConnectionService.ViewModel.Interfaces
{
    internal interface ISAPUILandscapeMainViewModel
    {
        string FilterString { get; set; }

        ICollectionView Destinations { get; }

        IHttpDestination SelectedDestination { get; set; }

        Action<IDestination> OnReturn { get; set; }

        ICommand OkCommand { get; set; }
        ICommand CancelCommand { get; set; }
        ICommand AddCommand { get; set; }
        ICommand EditCommand { get; set; }
        ICommand RemoveCommand { get; set; }
    }
}

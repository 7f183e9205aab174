/*
 * Holds a filter string, a collection view of message servers with the selected one, and settable
 * commands for OK, Cancel and clearing the filter.
 */
using DrameVel.Cof.Interfaces.Connection.Destination;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace DrameVel.Cof.ConnectionService.ViewModel.Interfaces
{
    internal interface ISAPUILandscapeAddViewModel
    {
        string FilterString { get; set; }

        ICollectionView Messageservers { get; }


        IDestination SelectedMessageserver { get; set; }

        ICommand OkCommand { get; set; }

        ICommand CancelCommand { get; set; }

        ICommand ClearFilterCommand { get; set; }
    }
}

/*
 * Edits one HTTP destination: system text that may be read-only, a scheme chosen by index, a
 * title, and settable OK and Cancel commands.
 */
using DrameVel.Cof.ConnectionService.Http;
using System.Windows.Input;

namespace DrameVel.Cof.ConnectionService.ViewModel.Interfaces
{
    internal interface ISAPUILandscapeEditViewModel
    {
        string Title { get; }

        HttpDestination Destination { get; }

        string System { get; set; }

        bool SystemIsReadOnly { get; }

        int SchemeIndex { get; set; }

        ICommand OkCommand { get; set; }

        ICommand CancelCommand { get; set; }
    }
}

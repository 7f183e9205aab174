/*
 * Defines a closable dialog view model with a title, a bindable collection of hierarchy levels, OK
 * and Cancel commands with their button captions, and a command for check box selection.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using BiControls.ViewModels.Models;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;

namespace BiControls.ViewModels.Interfaces
{
    public interface IHierarchyLevelsViewModel : ICloseable
    {
        string DialogTitle { get; }

        ObservableCollection<HierarchyLevel> Levels { get; }

        ICommand OkCommand { get; }

        string OkButtonText { get; }

        ICommand CancelCommand { get; }

        string CancelButtonText { get; }

        ICommand SelectCheckBoxCommand { get; }
    }
}

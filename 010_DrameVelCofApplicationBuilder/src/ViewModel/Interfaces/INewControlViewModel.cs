/*
 * View-model contract for creating a control, with a title, a properties panel for the custom
 * control, the resulting NewControl, and create and cancel commands.
 */
using System.Windows.Input;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces
{
    internal interface INewControlViewModel
    {
        string Title { get; set; }

        PropertiesPanelViewModel CustomPropertiesPanelViewModel { get; set; }

        ICofElement NewControl { get; }

        ICommand CreateCustomControlCommand { get; }

        ICommand CancelCommand { get; }
    }
}

/*
 * Defines a closable dialog view model with a title, upper and lower messages, an icon font,
 * column names, a bindable collection of work status characteristics, an OK command, and a
 * set-hierarchy command whose button can be hidden.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using dramevel.ip.bi.pioneer.core.models.workstatus;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;

namespace dramevel.ip.bi.pioneer.controls.ViewModels.Interfaces
{
    public interface IWorkStatusContextInformationViewModel : ICloseable
    {
        string DialogTitle { get; }

        string UpperMessage { get; }

        string LowerMessage { get; }

        string OkButtonText { get; }

        string IconFontFamily { get; }

        string CharacteristicColumnName { get; }

        string SelectionColumnName { get; }

        string SetHierarchyButtonText { get; }

        bool SetHierarchyButtonVisible { get; }

        ObservableCollection<WorkStatusCharacteristic> WorkStatusCharacteristics { get; }

        ICommand OkCommand { get; }

        ICommand SetWorkStatusHierarchyCommand { get; }
    }
}

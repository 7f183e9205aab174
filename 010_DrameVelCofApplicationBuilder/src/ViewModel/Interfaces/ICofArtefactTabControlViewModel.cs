/*
 * View-model contract for a tabbed editor. It holds an observable list of tab items with one
 * selected, a ProfileViewModel, and capability flags for groups, custom tabs and show or hide all.
 * It also offers validation that can be recursive, plus commands to add a tab or delete the
 * selected one.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using DrameVel.Cof.ApplicationBuilder.Model;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces
{
    internal interface ICofArtefactTabControlViewModel
    {
        ObservableCollection<ICofArtefactTabItemViewModel> TabItems { get; }

        ICofArtefactTabItemViewModel SelectedTabItem { get; set; }

        ProfileViewModel Profile { get; }

        string NewRootElementCaption { get; }

        bool CanManageGroup { get; }

        bool CanHaveCustomTab { get; }

        bool Validate(bool recursive);

        bool CanShowAll { get; }

        bool CanHideAll { get; }

        ICommand NewTabCommand { get; }

        ICommand DeleteSelectedTabItemCommand { get; }
    }
}

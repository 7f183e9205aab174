/*
 * View-model contract for one tab bound to a CofArtefact. It exposes a tree of three-state element
 * view models with a root, and a properties panel whose width limits, visibility and view model
 * are settable. Elements can be selected through a method or a command, and other commands create
 * root elements and controls, delete controls, and move them up or down.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using DrameVel.Cof.ApplicationBuilder.Model;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces
{
    internal interface ICofArtefactTabItemViewModel
    {
        CofArtefact Artefact { get; }

        string Label { get; }

        bool AllowSort { get; set; }

        ObservableCollection<CofElementThreeStateViewModel> TreeViewRootElements { get; }

        CofElementThreeStateViewModel RootElement { get; }

        int PropertiesPanelMinWidth { get; set; }
        int PropertiesPanelMaxWidth { get; set; }
        Visibility PropertiesPanelVisibility { get; set; }
        PropertiesPanelViewModel PropertiesPanelViewModel { get; set; }

        void SetSelectedElement(CofElementThreeStateViewModel cofElementViewModel);

        void ForceSelectedItem();

        ICommand SetSelectedElementCommand { get; }

        ICommand NewRootElementCommand { get; }

        ICommand NewControlCommand { get; }

        ICommand DeleteControlCommand { get; }

        ICommand MoveUpCommand { get; }

        ICommand MoveDownCommand { get; }
    }
}

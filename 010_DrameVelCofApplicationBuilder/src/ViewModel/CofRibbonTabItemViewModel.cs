/*
 * Adds ribbon-specific behaviour to a tab item: a popup command that lists candidate groups and a
 * command that moves the selected control into one of them. The move updates the model first and
 * then the view model tree, then moves any slave controls in the model, and finally reselects and
 * re-expands the target. When the selection changes, TabGroupsForMoveToGroup is raised again so
 * the popup list follows the selected element.
 */
using GalaSoft.MvvmLight.CommandWpf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using CofArtefact = DrameVel.Cof.ApplicationBuilder.Model.CofArtefact;
using Group = DrameVel.Cof.ApplicationBuilder.Model.Group;
using Tab = DrameVel.Cof.ApplicationBuilder.Model.Tab;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    internal class CofRibbonTabItemViewModel : Interfaces.CofArtefactTabItemViewModelImpl
    {
        private ICommand _moveToGroupCommand;
        private bool _isMoveToGroupPopupOpen = false;
        private RelayCommand _moveToGroupPopupCommand;

        public CofRibbonTabItemViewModel(CofElementThreeStateViewModel cofTabViewModel, ProfileViewModel profileViewModel, Interfaces.ICofArtefactTabControlViewModel tabControlViewModel) : base(cofTabViewModel, profileViewModel, tabControlViewModel)
        {
            // The item listens to its own notifications so that a change of SelectedCofElement
            // refreshes the group list.
            PropertyChanged += OnPropertyChanged;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs?.PropertyName == nameof(SelectedCofElement))
            {
                RaisePropertyChanged(nameof(TabGroupsForMoveToGroup));
            }
        }

        public override CofArtefact Artefact
        {
            get { return CofArtefact.RibbonArtefact; }
        }

        public override ICommand MoveToGroupCommand
        {
            get
            {
                if (_moveToGroupCommand == null)
                {
                    // The command parameter is the id of the target group. The popup is closed
                    // before the move so it does not stay open over a rebuilt tree.
                    _moveToGroupCommand = new RelayCommand<string>(groupId =>
                    {
                        IsMoveToGroupPopupOpen = false;
                        MoveToGroup(groupId);
                    });
                }

                return _moveToGroupCommand;
            }
        }

        public bool IsMoveToGroupPopupOpen
        {
            get { return _isMoveToGroupPopupOpen; }
            set { SetProperty(() => IsMoveToGroupPopupOpen, ref _isMoveToGroupPopupOpen, value); }
        }

        public ICommand MoveToGroupPopupCommand
        {
            get
            {
                if (_moveToGroupPopupCommand == null)
                {
                    _moveToGroupPopupCommand = new RelayCommand(() => { IsMoveToGroupPopupOpen = !IsMoveToGroupPopupOpen; });
                }

                return _moveToGroupPopupCommand;
            }
        }

        public List<CofElementThreeStateViewModel> TabGroupsForMoveToGroup
        {
            get
            {
                // When the selected control already sits in a group, that group is left out, so
                // the popup offers only other groups. Otherwise every child of the tab root is
                // offered.
                if (SelectedCofElement?.Parent?.CofElement is Group)
                {
                    return TabItemRootViewModel.Children.ToList().Where(c => c.CofElement.Id != (SelectedCofElement.Parent.CofElement).Id).ToList();
                }

                return TabItemRootViewModel.Children.ToList();
            }
        }

        /// <summary>
        /// Precondition: SelectedCofElement is set and has a Tab somewhere among its ancestors. The
        /// walk up the parent chain dereferences each parent without a null check.
        /// </summary>
        private void MoveToGroup(string groupId)
        {
            var elementId = SelectedCofElement.CofElement.Id;

            var tabVm = SelectedCofElement.Parent;
            var parent = SelectedCofElement.Parent.CofElement;

            while (!(tabVm.CofElement is Tab))
            {
                tabVm = tabVm.Parent;
            }

            // The target is looked up among the direct children of the enclosing tab. An id that
            // is not found ends the move with nothing changed.
            var targetGroupVm = tabVm.Children.FirstOrDefault(c => c.CofElement.Id == groupId);

            if (targetGroupVm == null)
            {
                return;
            }

            // The element and its view model are captured now because SelectedCofElement is
            // replaced further down.
            var ce = SelectedCofElement.CofElement;
            var selectedCofElement = SelectedCofElement;

            // The model move runs first; if it fails, the view model tree is left untouched.
            if (!parent.MoveChildControlToGroup(elementId, TabItemRootViewModel.CofElement, targetGroupVm.CofElement))
            {
                return;
            }

            // The old view model node is deleted and a new one is created under the target group,
            // so SelectedCofElement ends up pointing at a different object than before.
            selectedCofElement.Parent.DeleteControl(selectedCofElement);
            SelectedCofElement = targetGroupVm.AddNewControl(ce);

            List<string> slaves;
            // Slave controls are moved only in the model, using the same source parent and target
            // group. The result of each of those moves is not checked.
            var slaveResult = ProfileManager.TryGetSlaveControls(SelectedCofElement.Id, out slaves);

            if (slaveResult)
            {
                foreach (var slave in slaves)
                {
                    parent.MoveChildControlToGroup(slave, TabItemRootViewModel.CofElement, targetGroupVm.CofElement);
                }
            }

            // Expanding the target and reselecting the new node keeps the moved control visible.
            // Its checked state is rebuilt because the node is new.
            targetGroupVm.IsExpanded = true;
            SelectedCofElement.IsSelected = true;
            SelectedCofElement.InitializeCheckedState();
            RaisePropertyChanged(nameof(SelectedCofElement));
            RaisePropertyChanged(nameof(TabGroupsForMoveToGroup));
        }
    }
}

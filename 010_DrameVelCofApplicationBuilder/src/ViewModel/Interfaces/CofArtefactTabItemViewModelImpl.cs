/*
 * Drives one tab of the artefact editor. It holds the tab's root tree node and tracks the selected
 * node. Each selection change rebuilds the properties panel and sets its visibility and width
 * bounds. Commands are created on first read and act on the current selection: add, delete, move
 * up or down, show or hide. Each add or delete updates the view model tree, the model element and
 * the profile's identifier registry. A selection that belongs to the tab control's selected tab
 * instead of this one is forwarded there. Subclasses supply Artefact and may override
 * TreeViewRootElements and MoveToGroupCommand.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Linq;
using GalaSoft.MvvmLight.CommandWpf;
using DrameVel.Cof.FrameworkExt.UI.Utilities;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.View;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Utils;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Common;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Custom;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces
{
    /// <summary>
    /// Base implementation of <see cref="ICofArtefactTabItemViewModel"/> for abstract usage.
    /// </summary>
    internal abstract class CofArtefactTabItemViewModelImpl : CofViewModelBase, ICofArtefactTabItemViewModel
    {
        #region Attributes

        /// <summary>
        /// Store design time profile context.
        /// </summary>
        protected readonly ProfileViewModel ProfileViewModel;
        /// <summary>
        /// Root node of this tab. Its children are the tree's top items, and its element is passed
        /// to the properties panel and to the new-control dialog.
        /// </summary>
        protected readonly CofElementThreeStateViewModel TabItemRootViewModel;

        /// <summary>
        /// Owning tab control, read to find the currently selected tab when a selection is
        /// forwarded, and written by ShowPropertyPaneCommand.
        /// </summary>
        private readonly ICofArtefactTabControlViewModel _tabControlViewModel;

        /// <summary>
        /// Turned off by SetSelectedElement while a side panel is selected; it stays at its default
        /// false until SetSelectedElement first runs.
        /// </summary>
        private bool _allowSort;
        /// <summary>
        /// Width bounds of the properties panel: SetSelectedElement sets them to 0 and 0 when the
        /// panel is hidden, and to 335 and -1 when it is shown.
        /// </summary>
        private int _propertiesPanelMinWidth;
        private int _propertiesPanelMaxWidth;
        private CofElementThreeStateViewModel _selectedCofElement;
        private Visibility _propertiesPanelVisibility = Visibility.Collapsed;
        private PropertiesPanelViewModel _propertiesPanelViewModel;
        #endregion

        #region Construction

        /// <summary>
        /// The initial selection goes through the SelectedCofElement setter rather than
        /// SetSelectedElement, so no properties panel is built and the width and visibility fields
        /// keep their defaults.
        /// </summary>
        protected CofArtefactTabItemViewModelImpl(CofElementThreeStateViewModel tabItemRootViewModel, ProfileViewModel profileViewModel, ICofArtefactTabControlViewModel tabControlViewModel)
        {
            TabItemRootViewModel = tabItemRootViewModel;
            ProfileViewModel = profileViewModel;
            _tabControlViewModel = tabControlViewModel;

            // A root without children starts with no selection, which leaves CanAddControl,
            // CanDeleteControl and the move checks false.
            if (tabItemRootViewModel.HasChildren)
                SelectedCofElement = tabItemRootViewModel.Children[0];
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Central selection entry point, used by the bound command, by ForceSelectedItem and by
        /// ShowPropertyPaneCommand. It may forward the element to another tab, then stores the
        /// selection and configures the properties panel for it.
        /// </summary>
        public void SetSelectedElement(CofElementThreeStateViewModel cofElementViewModel)
        {
            // Reselecting the same node returns early, so the properties panel and its event
            // handler are not rebuilt.
            if (SelectedCofElement == cofElementViewModel)
                return;

            #region Verify if current tab is correct or not

            // Forwarding applies only when the node's topmost ancestor is not this tab's root but
            // is the selected tab's root. For example, if tab A's command receives a node from tab
            // B's tree while B is selected, B handles it and A changes nothing. A null element
            // skips this check and clears the selection.
            if (cofElementViewModel != null && !this.IsUnderCorrectRootElement(this.RootElement.Id, cofElementViewModel) && this.IsUnderCorrectRootElement(_tabControlViewModel.SelectedTabItem.RootElement.Id, cofElementViewModel))
            {
                _tabControlViewModel.SelectedTabItem.SetSelectedElement(cofElementViewModel);
                return;
            }
            #endregion Verify if current tab is correct or not

            SelectedCofElement = cofElementViewModel;

            // Clearing the selection (null) leaves sorting allowed; only a selected side panel
            // forbids it.
            AllowSort = (SelectedCofElement?.CofElement is CofSidePanel) ? false : true;
            // Only custom controls get a panel; every other selection, including null, hides it. A
            // custom control that is not a CofElementBase leaves the panel fields as they were.
            if (cofElementViewModel != null && cofElementViewModel.CofElement.IsCustomControl)
            {
                CofElementBase cofElementWithProperties = cofElementViewModel.CofElement as CofElementBase;
                if (cofElementWithProperties != null)
                {
                    // The panel is built against this tab's root element in edition mode, and
                    // whether it can be edited follows the profile's IsEditableProfile flag.
                    PropertiesPanelViewModel propertiesPanelViewModel = new PropertiesPanelViewModel(TabItemRootViewModel.CofElement, cofElementViewModel, this.Artefact, PropertyMode.Edition, this.ProfileViewModel.Profile.IsEditableProfile);

                    // The element's properties are updated first, then the panel is initialised,
                    // and only then assigned to the bound property, so bindings always receive an
                    // initialised panel.
                    cofElementWithProperties.UpdateProperties();

                    propertiesPanelViewModel.Initialize();

                    PropertiesPanelViewModel = propertiesPanelViewModel;

                    // Forwards each panel property change to the selected node, passing the sender
                    // cast to Property; a sender of any other type arrives as null.
                    propertiesPanelViewModel.CofElementPropertyChanged += delegate(object sender, EventArgs args)
                    {
                        cofElementViewModel.PropertyHasChanged(sender as Model.Properties.Property);
                    };

                    // Elements on the design tab get a collapsed, zero-width panel; any other
                    // custom control gets a visible panel with a minimum width of 335 and a
                    // maximum of -1.
                    if (cofElementWithProperties.IsOnDesignTab(this.RootElement.Id))
                    {
                        PropertiesPanelVisibility = Visibility.Collapsed;
                        PropertiesPanelMinWidth = 0;
                        PropertiesPanelMaxWidth = 0;
                    }
                    else
                    {
                        PropertiesPanelVisibility = Visibility.Visible;
                        PropertiesPanelMinWidth = 335;
                        PropertiesPanelMaxWidth = -1;
                    }
                }
            }
            else
            {
                PropertiesPanelMinWidth = 0;
                PropertiesPanelMaxWidth = 0;
                PropertiesPanelVisibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Resynchronises SelectedCofElement with whichever tree node has IsSelected set, starting
        /// the search at this tab's root.
        /// </summary>
        public void ForceSelectedItem()
        {
            this.ForeceSelectedItem(this.RootElement);
        }

        /// <summary>
        /// Depth-first search that returns true at the first node with IsSelected set, after
        /// selecting it through SetSelectedElement. A node without a parent is always searched; any
        /// other node's children are searched only when it is expanded. For example, with root R,
        /// collapsed child C and selected grandchild D, C is checked but D is never reached, so the
        /// search returns false.
        /// </summary>
        private bool ForeceSelectedItem(CofElementThreeStateViewModel element)
        {
            if (element == null)
            {
                return false;
            }

            if (element.IsSelected)
            {
                this.SetSelectedElement(element);
                return true;
            }

            if (element.HasChildren && (element.Parent == null || element.IsExpanded))
            {
                foreach (CofElementThreeStateViewModel child in element.Children)
                {
                    if (this.ForeceSelectedItem(child))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Read straight from the root node; EditTabItemName raises the change notification for it
        /// by hand.
        /// </summary>
        public string Label
        {
            get { return TabItemRootViewModel.Label; }
        }

        public bool AllowSort
        {
            get { return _allowSort; }
            set { this.SetProperty(() => this.AllowSort, ref _allowSort, value); }
        }

        /// <summary>
        /// By default the tree shows the root's children, not the root itself.
        /// </summary>
        public virtual ObservableCollection<CofElementThreeStateViewModel> TreeViewRootElements
        {
            get { return TabItemRootViewModel.Children; }
        }

        public abstract CofArtefact Artefact { get; }

        public CofElementThreeStateViewModel RootElement
        {
            get { return TabItemRootViewModel; }
        }

        public int PropertiesPanelMinWidth
        {
            get { return _propertiesPanelMinWidth; }
            set { this.SetProperty(() => this.PropertiesPanelMinWidth, ref _propertiesPanelMinWidth, value); }
        }

        public int PropertiesPanelMaxWidth
        {
            get { return _propertiesPanelMaxWidth; }
            set { this.SetProperty(() => this.PropertiesPanelMaxWidth, ref _propertiesPanelMaxWidth, value); }
        }

        public CofElementThreeStateViewModel SelectedCofElement
        {
            get { return _selectedCofElement; }
            set { this.SetProperty(() => this.SelectedCofElement, ref _selectedCofElement, value); }
        }

        public PropertiesPanelViewModel PropertiesPanelViewModel
        {
            get { return _propertiesPanelViewModel; }
            set { this.SetProperty(() => this.PropertiesPanelViewModel, ref _propertiesPanelViewModel, value); }
        }

        public Visibility PropertiesPanelVisibility
        {
            get { return _propertiesPanelVisibility; }
            set { this.SetProperty(() => this.PropertiesPanelVisibility, ref _propertiesPanelVisibility, value); }
        }

        /// <summary>
        /// Both captions insert the selected node's label, so they are read only while a node is
        /// selected.
        /// </summary>
        public string ShowAllCaption
        {
            get { return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ShowAllElements", "Show all elements of {0}", SelectedCofElement.Label); }
        }

        public string HideAllCaption
        {
            get { return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.HideAllElements", "Hide all elements of {0}", SelectedCofElement.Label); }
        }
        #endregion

        #region Commands

        private ICommand _setSelectedElementCommand;
        /// <summary>
        /// Created once and cached; later reads return the same instance, whose parameter is the
        /// node to select.
        /// </summary>
        public ICommand SetSelectedElementCommand
        {
            get
            {
                if (_setSelectedElementCommand == null)
                {
                    _setSelectedElementCommand = new RelayCommand<CofElementThreeStateViewModel>(this.SetSelectedElement);
                }
                return _setSelectedElementCommand;
            }
        }

        /// <summary>
        /// Climbs Parent links from the node to its topmost ancestor and compares that ancestor's
        /// Id with rootId. For a chain D to C to R, the ancestor is R. A node that has no parent
        /// itself returns false, so a root node never matches any id.
        /// </summary>
        private bool IsUnderCorrectRootElement(string rootId, CofElementThreeStateViewModel cofElementViewModel)
        {
            if (cofElementViewModel == null || cofElementViewModel.Parent == null)
                return false;

            CofElementThreeStateViewModel rootViewModel = cofElementViewModel.Parent;
            while (cofElementViewModel.Parent != null)
            {
                if (cofElementViewModel.Parent != null)
                    rootViewModel = cofElementViewModel.Parent;

                cofElementViewModel = cofElementViewModel.Parent;
            }

            return rootViewModel.Id == rootId;
        }

        private ICommand _newRootElementCommand;
        /// <summary>
        /// Command New control (new root element) triggered by wpf button
        /// </summary>
        public ICommand NewRootElementCommand
        {
            get
            {
                if (_newRootElementCommand == null)
                {
                    _newRootElementCommand = new RelayCommand(this.AddRootElement);
                }
                return _newRootElementCommand;
            }
        }

        /// <summary>
        /// Returns null here, so no move-to-group command exists unless a subclass overrides it.
        /// </summary>
        public virtual ICommand MoveToGroupCommand
        {
            get { return null; }
        }

        private ICommand _newControlCommand;
        /// <summary>
        /// Command New control (new child element of an existing root element) triggered by wpf button
        /// </summary>
        public ICommand NewControlCommand
        {
            get
            {
                if (_newControlCommand == null)
                {
                    // The selection is read when the command runs, not when it is created, so one
                    // cached command always acts on the current node.
                    _newControlCommand = new RelayCommand(() => AddControl(SelectedCofElement), CanAddControl);
                }
                return _newControlCommand;
            }
        }

        private ICommand _deleteControlCommand;
        /// <summary>
        /// Command Delete control triggered by wpf button
        /// </summary>
        public ICommand DeleteControlCommand
        {
            get
            {
                if (_deleteControlCommand == null)
                {
                    // DeleteControl receives whichever node is selected at execution time, and
                    // CanDeleteControl gates it.
                    _deleteControlCommand = new RelayCommand(() => DeleteControl(SelectedCofElement), CanDeleteControl);
                }
                return _deleteControlCommand;
            }
        }

        private ICommand _moveUpCommand;
        /// <summary>
        /// Command MoveUp control triggered by wpf button
        /// </summary>
        public ICommand MoveUpCommand
        {
            get
            {
                if (_moveUpCommand == null)
                {
                    // MoveUp and MoveDown assume a parent and a neighbour exist; CanMoveUp and
                    // CanMoveDown check both before either can run.
                    _moveUpCommand = new RelayCommand(() => MoveUp(), CanMoveUp);
                }
                return _moveUpCommand;
            }
        }

        private ICommand _moveDownCommand;
        /// <summary>
        /// Command MoveDown control triggered by wpf button
        /// </summary>
        public ICommand MoveDownCommand
        {
            get
            {
                if (_moveDownCommand == null)
                {
                    _moveDownCommand = new RelayCommand(() => MoveDown(), CanMoveDown);
                }
                return _moveDownCommand;
            }
        }

        private ICommand _showAllCommand;
        public ICommand ShowAllCommand
        {
            get
            {
                if (_showAllCommand == null)
                {
                    // Sets only the selected node's IsChecked flag; what that does to its
                    // descendants is up to the three-state view model.
                    _showAllCommand = new RelayCommand(() => SelectedCofElement.IsChecked = true);
                }
                return _showAllCommand;
            }
        }

        private ICommand _hideAllCommand;
        public ICommand HideAllCommand
        {
            get
            {
                if (_hideAllCommand == null)
                {
                    _hideAllCommand = new RelayCommand(() => SelectedCofElement.IsChecked = false);
                }
                return _hideAllCommand;
            }
        }

        private ICommand _showPropertyPaneCommand;
        /// <summary>
        /// Makes this tab the tab control's selected tab, then subscribes so that changes on the
        /// root flag the profile as changed. It then selects the root, which builds a properties
        /// panel if the root is a custom control. A new handler is attached on every execution.
        /// </summary>
        public ICommand ShowPropertyPaneCommand
        {
            get
            {
                if (_showPropertyPaneCommand == null)
                {
                    _showPropertyPaneCommand = new RelayCommand(() =>
                    {
                        _tabControlViewModel.SelectedTabItem = this;
                        TabItemRootViewModel.PropertyChanged += delegate(object sender, PropertyChangedEventArgs args) { ProfileViewModel.TrySetIsChanged(args); };
                        SetSelectedElement(TabItemRootViewModel);
                    });
                }
                return _showPropertyPaneCommand;
            }
        }

        /// <summary>
        /// True only for an editable profile whose root is a custom Tab for which IsOnDesignTab
        /// returns false when given an empty id.
        /// </summary>
        public bool CanEditTabItemName
        {
            get
            {
                Tab rootTab = TabItemRootViewModel.CofElement as Tab;

                return ProfileViewModel.Profile.IsEditableProfile && rootTab != null && rootTab.IsCustomControl && !rootTab.IsOnDesignTab("");
            }
        }

        private ICommand _editTabItemNameCommand;
        public ICommand EditTabItemNameCommand
        {
            get
            {
                if (_editTabItemNameCommand == null)
                {
                    // The parameter is the new name; the CanExecute check ignores the parameter
                    // and uses CanEditTabItemName.
                    _editTabItemNameCommand = new RelayCommand<string>(text => this.EditTabItemName(text), _ => this.CanEditTabItemName);
                }

                return _editTabItemNameCommand;
            }
        }
        /// <summary>
        /// Blank or whitespace-only text, or a root that is not a Tab, changes nothing. Otherwise
        /// the label is trimmed (for example, "  Sales " becomes "Sales"), the profile is flagged
        /// as changed with a Label property event for this artefact, and Label is raised so the tab
        /// header rereads it from the root.
        /// </summary>
        protected void EditTabItemName(string text)
        {
            Tab rootTab = TabItemRootViewModel.CofElement as Tab;

            if (rootTab != null && !string.IsNullOrWhiteSpace(text))
            {
                rootTab.Label = text.Trim();
                ProfileViewModel.TrySetIsChanged(new CofElementPropertyChangedEventArgs(PropertyType.Label.ToString(), this.Artefact));
                RaisePropertyChanged("Label");
            }
        }

        /// <summary>
        /// The decision belongs to the selected node; with no selection, adding is refused.
        /// </summary>
        protected bool CanAddControl()
        {
            if (_selectedCofElement == null)
            {
                return false;
            }
            else
            {
                return _selectedCofElement.CanAddControl;
            }
        }

        /// <summary>
        /// A Tab element can never be deleted here, whatever its own CanDeleteControl says.
        /// </summary>
        protected bool CanDeleteControl()
        {
            if (_selectedCofElement == null || _selectedCofElement.CofElement is Tab)
            {
                return false;
            }
            else
            {
                return _selectedCofElement.CanDeleteControl;
            }
        }

        /// <summary>
        /// Finds the selected node among its siblings by element Id and allows moving down unless
        /// it is last. With three siblings, index 1 gives 1 &lt; 2, so it is allowed; index 2 is
        /// refused. A node without a parent is refused.
        /// </summary>
        protected bool CanMoveDown()
        {
            if (_selectedCofElement == null)
            {
                return false;
            }
            else
            {
                return _selectedCofElement.Parent != null &&
                    _selectedCofElement.Parent.Children.ToList().FindIndex(c => c.CofElement.Id == _selectedCofElement.CofElement.Id) < _selectedCofElement.Parent.Children.Count - 1;
            }
        }

        /// <summary>
        /// Allowed only when the node has a parent and its index among its siblings, matched by
        /// element Id, is above 0.
        /// </summary>
        protected bool CanMoveUp()
        {
            if (_selectedCofElement == null)
            {
                return false;
            }
            else
            {
                return _selectedCofElement.Parent != null &&
                    _selectedCofElement.Parent.Children.ToList().FindIndex(c => c.CofElement.Id == _selectedCofElement.CofElement.Id) > 0;
            }
        }

        /// <summary>
        /// Shows the new-control dialog modally for this tab's root. A null NewControl afterwards
        /// ends the method with nothing changed. Otherwise the control is added under the root, and
        /// its node, if one is created, is selected and watched for changes that flag the profile.
        /// The new Id is registered for this artefact.
        /// </summary>
        protected void AddRootElement()
        {
            NewControlView newControlView = new NewControlView(this.TabItemRootViewModel.CofElement, this.TabItemRootViewModel, this.Artefact);
            ViewManager.ShowAsOfficeDialog(newControlView, true);
            if (newControlView.NewControl == null)
            {
                return;
            }

            // A slave grouped control gets no tree node, so there is nothing to select.
            CofElementThreeStateViewModel newViewModel = TabItemRootViewModel.AddNewControl(newControlView.NewControl);
            if (newViewModel != null)
            {
                newViewModel.IsSelected = true;
                newViewModel.PropertyChanged += delegate (object sender, PropertyChangedEventArgs e) { ProfileViewModel.TrySetIsChanged(e); };
            }

            // Registration happens even when AddNewControl returned no node, because the model
            // control still exists.
            this.ProfileViewModel.Profile.CofCustomUi.RegisterIdentifier(newControlView.NewControl.Id, this.Artefact);
        }

        /// <summary>
        /// Same flow as AddRootElement, but under the given parent node. A null parent, or a null
        /// NewControl after the dialog, returns with nothing changed.
        /// </summary>
        protected void AddControl(CofElementThreeStateViewModel parentCofElementViewModel)
        {
            if (parentCofElementViewModel == null)
            {
                return;
            }

            NewControlView newControlView = new NewControlView(this.TabItemRootViewModel.CofElement, parentCofElementViewModel, this.Artefact);
            ViewManager.ShowAsOfficeDialog(newControlView, true);
            if (newControlView.NewControl == null)
            {
                return;
            }

            CofElementThreeStateViewModel newViewModel = parentCofElementViewModel.AddNewControl(newControlView.NewControl);
            // Expands the parent so that the new child, which is selected next, is visible in the
            // tree.
            parentCofElementViewModel.IsExpanded = true;
            if (newViewModel != null)
            {
                newViewModel.IsSelected = true;
            }

            this.ProfileViewModel.Profile.CofCustomUi.RegisterIdentifier(newControlView.NewControl.Id, this.Artefact);
        }

        /// <summary>
        /// Deletes only a custom control that has a parent node. The model removal runs first, and
        /// if it returns false, the tree and the identifier registry are left untouched. After a
        /// successful removal, the node leaves its parent's view model and the Id is unregistered
        /// for this artefact.
        /// </summary>
        protected void DeleteControl(CofElementThreeStateViewModel cofElementViewModel)
        {
            if (cofElementViewModel == null)
            {
                return;
            }

            if (cofElementViewModel.CofElement.IsCustomControl == false)
            {
                return;
            }

            CofElementThreeStateViewModel parent = cofElementViewModel.Parent;

            if (parent == null)
            {
                return;
            }
            if (parent.CofElement.RemoveChild(cofElementViewModel.CofElement) == false)
            {
                return;
            }

            parent.DeleteControl(cofElementViewModel);

            this.ProfileViewModel.Profile.CofCustomUi.UnregisterIdentifier(cofElementViewModel.CofElement.Id, this.Artefact);
        }

        protected void MoveUp()
        {
            this.MoveUpDown(-1);
        }

        protected void MoveDown()
        {
            this.MoveUpDown(1);
        }

        /// <summary>
        /// Swaps the selected node with the sibling at offset (-1 for up, +1 for down) and then
        /// applies the same move to the model. For example, with children [A, B, C], B selected and
        /// offset -1, B is found at index 1 and swapped with index 0, giving [B, A, C]. Callers
        /// rely on CanMoveUp and CanMoveDown so that the neighbour index stays in range.
        /// </summary>
        protected void MoveUpDown(int offset)
        {
            CofElementThreeStateViewModel changedModel = SelectedCofElement;
            CofElementThreeStateViewModel parentVm = changedModel.Parent;
            var i = 0;
            for (; i < parentVm.Children.Count; i++)
            {
                var currentChild = parentVm.Children[i];
                if (currentChild.CofElement.Id == changedModel.CofElement.Id)
                {
                    var movedChild = parentVm.Children[i + offset];
                    parentVm.Children[i + offset] = currentChild;
                    parentVm.Children[i] = movedChild;

                    // Selection is reassigned and IsSelected set again on the moved node after the
                    // collection slots are replaced.
                    SelectedCofElement = currentChild;
                    SelectedCofElement.IsSelected = true;
                    break;
                }
            }
            // The model is reordered after the view collection, with the same offset, so both
            // orders stay in step.
            parentVm.CofElement.MoveUpDown(changedModel.CofElement, offset);
        }
        #endregion
    }
}

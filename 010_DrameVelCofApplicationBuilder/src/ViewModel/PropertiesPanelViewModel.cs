/*
 * Drives a properties panel for creating or editing one element of a ribbon, backstage or
 * context-menu customisation. The constructor picks the candidate property containers, filters
 * their properties against the parent, and selects the first one. Candidates are the element kinds
 * that can be created under the current element, or the one kind being edited. Initialize must be
 * called afterwards to load the edited element's values, size and tab insert position into that
 * container. Bindable properties rebuild property view models on each read, and size, tab and
 * position selections write straight into the current container, while edits are reported through
 * CofElementPropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using DrameVel.Cof.ApplicationBuilder.Model;
using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Model.Custom;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Common;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Office;
using static DrameVel.Cof.Framework.Office.BackstageTabs;
using static DrameVel.Cof.Framework.Office.RibbonTabs;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Office;
using GalaSoft.MvvmLight.CommandWpf;
using InsertPosition = DrameVel.Cof.Interfaces.CustomUI.Ribbon.InsertPosition;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;

namespace DrameVel.Cof.ApplicationBuilder.ViewModel
{
    internal class PropertiesPanelViewModel : CofViewModelBase
    {
        /// <summary>
        /// Creation or Edition; decides which container candidates are built, which parent is used
        /// to filter properties, and whether image paths are shown in full.
        /// </summary>
        protected readonly PropertyMode _displayMode;


        /// <summary>
        /// Exposed unchanged through IsEditable, which is also part of RemoveImageCommand's
        /// can-execute check.
        /// </summary>
        protected readonly bool _isEditable;

        // Needed to have the property binding to work on the hole UserControl
        protected CofElementThreeStateViewModel _cofElementVm;

        // The first element in the cof element hierarchy. This is needed for frontend specific operations e.g. for the activation state handling.
        protected ICofElement _rootElement;

        // Needed for frontend specific handling
        protected CofArtefact _artefact;
        /// <summary>
        /// Last known visibility of the Id property; the ShowIdProperty getter refreshes it from
        /// the container and the container setter reapplies it after a switch.
        /// </summary>
        private bool _showIdProperty;

        private SizeViewModel _currentSize;
        private TabPositionItemViewModel _currentPosition;
        /// <summary>
        /// Snapshot built by the last read of Properties. HasImage, AllPropertiesAreValid,
        /// ShowIdProperty's setter and the image commands search this list, so they see nothing
        /// until Properties has been read at least once.
        /// </summary>
        private IReadOnlyCollection<PropertyViewModel> _propertyViewModels;
        private IPropertiesContainer _currentPropertiesContainer;
        /// <summary>
        /// Holds a single entry built in InitializeNewCustomControl; the selection-changed command
        /// reads the containers of entry 0 to carry values across.
        /// </summary>
        private List<PropertiesContainersViewModel> _propertiesContainersViewModels;
        private RelayCommand _openFileDialogImageCommand;
        private RelayCommand _propertiesContainerSelectionChangedCommand;
        private RelayCommand _removeImageCommand;
        /// <summary>
        /// Built lazily by TabCollection and kept for the life of the view model.
        /// </summary>
        private List<TabItemViewModel> _tabCollection;
        private TabItemViewModel _currentTab;

        /// <summary>
        /// Raised with the changed property object as sender and null event args, not with this
        /// view model as sender.
        /// </summary>
        public event EventHandler CofElementPropertyChanged;

        /// <summary>
        /// Null whenever no element view model was given, which is the case checked when creating a
        /// top-level tab.
        /// </summary>
        protected ICofElement _cofElement => _cofElementVm?.CofElement;

        /// <summary>
        /// Creation-mode, editable shortcut. The chained constructor sets FocusOnLabel to false at
        /// its end, so this assignment must come after it to leave the flag true.
        /// </summary>
        public PropertiesPanelViewModel(ICofElement rootElement, CofElementThreeStateViewModel cofElement, CofArtefact artefact)
            : this(rootElement, cofElement, artefact, PropertyMode.Creation, true)
        {
            FocusOnLabel = true;
        }

        /// <summary>
        /// Field initializers such as SizeCollection and PositionCollection run before this body,
        /// so InitializeNewCustomControl can already look up sizes and positions. The fields must
        /// be assigned before that call because it reads the display mode, artefact and elements.
        /// </summary>
        public PropertiesPanelViewModel(ICofElement rootElement, CofElementThreeStateViewModel cofElement, CofArtefact artefact, PropertyMode displayMode, bool isEditable)
        {
            _displayMode = displayMode;
            _isEditable = isEditable;
            _cofElementVm = cofElement;
            _rootElement = rootElement;
            _artefact = artefact;
            InitializeNewCustomControl();
            FocusOnLabel = false;
        }

        /// <summary>
        /// Only two sizes can be chosen; a container size outside these two leaves no size selected
        /// in the constructor.
        /// </summary>
        public List<SizeViewModel> SizeCollection { get; } = new List<SizeViewModel>
        {
            new SizeViewModel(SizePropertyEnum.normal),
            new SizeViewModel(SizePropertyEnum.large)
        };

        /// <summary>
        /// The first entry has a null type and stands for no insert position; the setters fall back
        /// to it whenever the tab is cleared.
        /// </summary>
        public List<TabPositionItemViewModel> PositionCollection { get; } = new List<TabPositionItemViewModel>
        {
            new TabPositionItemViewModel(null),
            new TabPositionItemViewModel(TabPositionItemViewModel.PositionEnum.InsertAfter),
            new TabPositionItemViewModel(TabPositionItemViewModel.PositionEnum.InsertBefore)
        };

        public SizeViewModel CurrentSize
        {
            get => _currentSize;
            set
            {
                // Only a real change is pushed to the container; containers without size support
                // just keep the selection.
                if (SetProperty(() => CurrentSize, ref _currentSize, value))
                {
                    if (CurrentPropertiesContainer is ISupportSizeProperty supportSizeProperty)
                    {
                        supportSizeProperty.Size = CurrentSize.Type;
                    }
                }
            }
        }

        public TabPositionItemViewModel CurrentPosition
        {
            get => _currentPosition;
            set
            {
                if (SetProperty(() => CurrentPosition, ref _currentPosition, value))
                {
                    // Clearing the position while a real tab is selected resets the tab to the
                    // blank first entry instead. That CurrentTab setter then sees a null tab Id
                    // with the position already null, takes its else branch and clears the
                    // container's insert position, so the two setters do not bounce back and
                    // forth.
                    if (!value.Type.HasValue && !string.IsNullOrWhiteSpace(CurrentTab?.Id))
                    {
                        CurrentTab = TabCollection.FirstOrDefault();
                    }
                    else
                    {
                        // SetProperty has already stored the new value in _currentPosition, which
                        // SetTabInsertPosition reads.
                        SetTabInsertPosition(value.Type, _currentTab?.Id);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the container's insert position only when both a position and a tab Id are
        /// present; otherwise it sets null. The value is built from the _currentPosition and
        /// _currentTab fields, which the calling setters have already updated. Example: position
        /// InsertBefore with a tab whose Id is T gives InsertPosition(InsertBefore, T), while a
        /// position with the blank tab gives null.
        /// </summary>
        private void SetTabInsertPosition(TabPositionItemViewModel.PositionEnum? position, string id)
        {
            if (CurrentPropertiesContainer is ISupportInsertPositionProperty supportInsertPositionProperty)
            {
                if (position.HasValue && !string.IsNullOrWhiteSpace(id))
                {
                    var tab = TabCollection.FirstOrDefault(i => i.Id == id);

                    supportInsertPositionProperty.InsertPosition = new InsertPosition(
                        _currentPosition.Type == TabPositionItemViewModel.PositionEnum.InsertAfter
                            ? InsertPosition.InsertPositionEnum.InsertAfter
                            : InsertPosition.InsertPositionEnum.InsertBefore, _currentTab.Id);
                }
                else
                {
                    supportInsertPositionProperty.InsertPosition = null;
                }
            }
        }

        /// <summary>
        /// Lists the built-in tabs of the running Office host that a new tab can be placed next to,
        /// using each enum member's name as Id and its label as text. Context-menu artefacts, and
        /// hosts other than Excel and PowerPoint, get no built-in tabs.
        /// </summary>
        public List<TabItemViewModel> TabCollection
        {
            get
            {
                if (_tabCollection == null)
                {
                    if (CofArtefact.RibbonArtefact.Equals(_artefact))
                    {
                        if (FrameworkGlobals.CofOfficeApplication.OfficeApplication == OfficeApplicationEnum.Excel)
                        {
                            _tabCollection = Enum.GetValues(typeof(ExcelRibbonTabsEnum))
                                .Cast<ExcelRibbonTabsEnum>()
                                .Select(e => new TabItemViewModel(e.ToString(), RibbonTabs.GetRibbonTabLabel(e), TabItemViewModel.TabTypeEnum.Mso))
                                .ToList();
                        }
                        else if (FrameworkGlobals.CofOfficeApplication.OfficeApplication == OfficeApplicationEnum.PowerPoint)
                        {
                            _tabCollection = Enum.GetValues(typeof(PowerPointRibbonTabsEnum))
                                .Cast<PowerPointRibbonTabsEnum>()
                                .Select(e => new TabItemViewModel(e.ToString(), RibbonTabs.GetRibbonTabLabel(e), TabItemViewModel.TabTypeEnum.Mso))
                                .ToList();
                        }
                    }
                    else if (CofArtefact.BackstageArtefact.Equals(_artefact))
                    {
                        if (FrameworkGlobals.CofOfficeApplication.OfficeApplication == OfficeApplicationEnum.Excel)
                        {
                            _tabCollection = Enum.GetValues(typeof(ExcelBackstageTabsEnum))
                                .Cast<ExcelBackstageTabsEnum>()
                                .Select(e => new TabItemViewModel(e.ToString(), BackstageTabs.GetBackstageTabLabel(e), TabItemViewModel.TabTypeEnum.Mso))
                                .ToList();
                        }
                        else if (FrameworkGlobals.CofOfficeApplication.OfficeApplication == OfficeApplicationEnum.PowerPoint)
                        {
                            _tabCollection = Enum.GetValues(typeof(PowerPointBackstageTabsEnum))
                                .Cast<PowerPointBackstageTabsEnum>()
                                .Select(e => new TabItemViewModel(e.ToString(), BackstageTabs.GetBackstageTabLabel(e), TabItemViewModel.TabTypeEnum.Mso))
                                .ToList();
                        }
                    }

                    // Keeps the list non-null so the blank entry below can always be inserted.
                    if (_tabCollection == null)
                    {
                        _tabCollection = new List<TabItemViewModel>();
                    }

                    // Index 0 is a blank entry with a null Id, meaning no reference tab; the
                    // setters and the FirstOrDefault calls rely on it being first.
                    _tabCollection.Insert(0, new TabItemViewModel(null, string.Empty, TabItemViewModel.TabTypeEnum.Mso));
                }

                return _tabCollection;
            }
        }

        public TabItemViewModel CurrentTab
        {
            get => _currentTab;
            set
            {
                if (SetProperty(() => CurrentTab, ref _currentTab, value))
                {
                    // Choosing the blank tab while a position is set resets the position to its
                    // null entry; the CurrentPosition setter then finds no real tab and clears the
                    // container's insert position.
                    if (value.Id == null && CurrentPosition?.Type != null)
                    {
                        CurrentPosition = PositionCollection.FirstOrDefault();
                    }
                    else
                    {
                        // Uses the new tab's Id with the current position type; a null position
                        // type here makes SetTabInsertPosition clear the insert position.
                        SetTabInsertPosition(_currentPosition?.Type, value.Id);
                    }
                }
            }
        }

        /// <summary>
        /// False when the current container's property list is null or empty.
        /// </summary>
        public bool HasProperties
        {
            get
            {
                if (CurrentPropertiesContainer.Properties == null)
                    return false;
                return CurrentPropertiesContainer.Properties.Count > 0;
            }
        }

        /// <summary>
        /// True when the last built property view models include a non-empty Image property; the
        /// image commands raise change notifications for it after editing.
        /// </summary>
        public bool HasImage =>
            _propertyViewModels.Any(v =>
                v.PropertyType == PropertyType.Image && !v.ControlPoperty.IsEmpty);

        /// <summary>
        /// Reads visibility from the container's Property objects rather than from the view models.
        /// </summary>
        public bool HasVisibleProperties
        {
            get
            {
                if (HasProperties)
                {
                    return CurrentPropertiesContainer.Properties.Any(p => p.IsVisible);
                }

                return false;
            }
        }

        public bool IsEditable => _isEditable;

        public bool FocusOnLabel { get; }
        
        /// <summary>
        /// The getter syncs the backing field from the container's Id property when one exists, so
        /// the last flag survives containers without an Id property. The setter pushes the value
        /// into the Id view model from the last Properties build and refreshes
        /// HasVisibleProperties.
        /// </summary>
        public bool ShowIdProperty
        {
            get
            {
                var idProperty = _currentPropertiesContainer.Properties.FirstOrDefault(p => p.Type == PropertyType.Id);

                if (idProperty != null)
                {
                    _showIdProperty = idProperty.IsVisible;
                }

                return _showIdProperty;
            }
            set
            {
                _showIdProperty = value;
                var property = _propertyViewModels.FirstOrDefault(p => p.PropertyType == PropertyType.Id);
                if (property != null)
                {
                    property.IsVisible = value;
                }

                RaisePropertyChanged(nameof(HasVisibleProperties));
            }
        }

        /// <summary>
        /// Only re-evaluated by the view when the current container changes, where the setter
        /// raises it.
        /// </summary>
        public bool CanOverrideId => _currentPropertiesContainer is ISupportMacro;
        /// <summary>
        /// False until Properties has been read, since there are no view models to check before
        /// then.
        /// </summary>
        public bool AllPropertiesAreValid => _propertyViewModels != null ? _propertyViewModels.All(pvm => pvm.IsValid) : false;

        /// <summary>
        /// Every read builds new view models from the current container, filtered by artefact, and
        /// replaces _propertyViewModels; raising a change for Properties therefore recreates the
        /// panel's view models.
        /// </summary>
        public IReadOnlyCollection<PropertyViewModel> Properties
        {
            get
            {
                _propertyViewModels = _currentPropertiesContainer.Properties
                    .Where(DisplayPropertyForCurrentArtefact)
                    .Select(BuildPropertyViewModel)
                    .ToList().AsReadOnly();

                return _propertyViewModels;
            }
        }

        public IPropertiesContainer CurrentPropertiesContainer
        {
            get { return _currentPropertiesContainer; }
            set
            {
                // The dependent notifications below are raised even when the same container is set
                // again.
                SetProperty(() => CurrentPropertiesContainer, ref _currentPropertiesContainer, value);
                RaisePropertyChanged(nameof(Properties));
                // Reapplies the stored Id visibility to the view models, so the choice carries
                // over to the newly selected container.
                ShowIdProperty = _showIdProperty;
                RaisePropertyChanged(nameof(CanOverrideId));
            }
        }

        /// <summary>
        /// A copy of the candidate list made in the constructor; it shares the container objects
        /// but not the list.
        /// </summary>
        public List<IPropertiesContainer> PropertiesContainers
        {
            get; private set;
        }

        public List<PropertiesContainersViewModel> PropertiesContainersViewModels => _propertiesContainersViewModels;

        /// <summary>
        /// Carries values across when the user switches container kind. For each property of the
        /// new container, every candidate container is scanned in list order for a property of the
        /// same runtime type with a non-null Value. The first match in each container is put into
        /// the slot of the first same-typed property, so the last matching container in the list
        /// wins. Example: a value typed into property type P on one candidate, then switching to
        /// another candidate, puts that P property object in the new container's P slot. The
        /// container is then reinitialised and the panel flags refreshed.
        /// </summary>
        public ICommand PropertiesContainerSelectionChangedCommand
        {
            get
            {
                if (_propertiesContainerSelectionChangedCommand != null) return _propertiesContainerSelectionChangedCommand;
                _propertiesContainerSelectionChangedCommand = new RelayCommand(() =>
                    {
                        var changedProperties = CurrentPropertiesContainer.Properties.ToList();
                        foreach (var property in CurrentPropertiesContainer.Properties)
                        {
                            foreach (var propertiesContainer in this._propertiesContainersViewModels[0].PropertiesContainers)
                            {
                                foreach (var oldProperty in propertiesContainer.Properties)
                                {
                                    if (property.GetType() == oldProperty.GetType() && oldProperty.Value != null)
                                    {
                                        // The index is looked up by type because the slot may
                                        // already hold a property from another container of the
                                        // same type.
                                        var index = changedProperties.FindIndex(p => p.GetType() == property.GetType());
                                        changedProperties[index] = oldProperty;
                                        break;
                                    }
                                }

                            }
                        }

                        this.CurrentPropertiesContainer.InitializeProperties(changedProperties);
                        RaisePropertyChanged(nameof(HasProperties));
                        RaisePropertyChanged(nameof(HasVisibleProperties));
                        RaisePropertyChanged(nameof(Properties));
                    }
                );
                return _propertiesContainerSelectionChangedCommand;
            }
        }

        /// <summary>
        /// Created on first use and reused afterwards.
        /// </summary>
        public ICommand OpenFileDialogImageCommand =>
            _openFileDialogImageCommand ?? (_openFileDialogImageCommand = new RelayCommand(SetControlImage));

        /// <summary>
        /// Enabled only when the panel is editable and an image is set.
        /// </summary>
        public ICommand RemoveImageCommand =>
            _removeImageCommand ??
            (_removeImageCommand = new RelayCommand(RemoveControlImage, () => IsEditable && HasImage));

        /// <summary>
        /// Second stage of setup, called after construction. It filters the element's properties
        /// against the right parent (the element itself when creating, its parent when editing),
        /// copies them into the current container, and then restores the size, insert position and
        /// tab selections from that container.
        /// </summary>
        public void Initialize()
        {
            if (_displayMode == PropertyMode.Creation)
            {
                InitializeCustomControlProperties(_cofElement as CofElementBase, _cofElement as CofElementBase, _cofElementVm?.RootElement);
            }
            else if (_displayMode == PropertyMode.Edition)
            {
                InitializeCustomControlProperties(_cofElement as CofElementBase, _cofElementVm?.Parent?.CofElement as CofElementBase, _cofElementVm?.RootElement);
            }

            if (_currentPropertiesContainer != null)
            {
                // Loads the element's own properties into the chosen container so its values show
                // in the panel; skipped when no container was built.
                CurrentPropertiesContainer.InitializeProperties(((CofElementBase)_cofElement)?.Properties);
            }

            // Init the current size selection
            if (CurrentPropertiesContainer is ISupportSizeProperty)
            {
                // Assigns the field instead of the setter so loading does not write the size back
                // to the container; First throws when the container size is not one of the two
                // listed sizes.
                _currentSize = SizeCollection.First(s => s.Type == ((ISupportSizeProperty)CurrentPropertiesContainer).Size);
            }

            // Init the current tab position type
            if (CurrentPropertiesContainer is ISupportInsertPositionProperty supportInsertPositionProperty)
            {
                // Captured before any setter runs. Setting CurrentPosition first calls
                // SetTabInsertPosition with the old tab, which may clear the container's insert
                // position, and CurrentTab then rebuilds it from this local copy. Example: a saved
                // InsertBefore on tab T sets position InsertBefore (insert position cleared while
                // no tab is selected), then tab T, giving InsertPosition(InsertBefore, T) again.
                var insertPosition = supportInsertPositionProperty.InsertPosition;

                if (insertPosition != null)
                {
                    var position = insertPosition.Position == InsertPosition.InsertPositionEnum.InsertAfter ||
                                   insertPosition.Position == InsertPosition.InsertPositionEnum.InsertAfter
                        ? TabPositionItemViewModel.PositionEnum.InsertAfter
                        : TabPositionItemViewModel.PositionEnum.InsertBefore;

                    CurrentPosition = PositionCollection.FirstOrDefault(i => i.Type == position);
                    CurrentTab = TabCollection.FirstOrDefault(i => i.Id == insertPosition.Id);
                }
                else
                {
                    // With no saved position both lists fall back to their blank first entries,
                    // which makes the setters clear the insert position.
                    CurrentPosition = PositionCollection.FirstOrDefault();
                    CurrentTab = TabCollection.FirstOrDefault();
                }
            }

            // Raised here because the container and size fields were set without their setters
            // during construction and loading.
            RaisePropertyChanged(nameof(CurrentPropertiesContainer));
            RaisePropertyChanged(nameof(HasImage));
        }

        /// <summary>
        /// Lets property view models report an edit; the changed property becomes the event sender.
        /// </summary>
        public void RaiseCofElementPropertyChanged(object changedProperty)
        {
            CofElementPropertyChanged?.Invoke(changedProperty, null);
        }
        
        /// <summary>
        /// Initialize the properties based of the parent type and the artefact (not the calling artefact)
        /// </summary>
        /// <param name="customControl">The custom control who's properties are to be set</param>
        /// <param name="parentControl">The parent to be compared with</param>
        public static void InitializeCustomControlProperties(CofElementBase customControl, CofElementBase parentControl, CofElementBase rootElement)
        {
            // A missing control is logged, while a missing parent simply leaves the properties as
            // they are.
            if (customControl == null)
            {
                TraceLog.Error(ApplicationBuilderLogCategory.Default, "The custom control should not be null");
                return;
            }

            if (parentControl == null)
            {
                return;
            }

            // Builds a filtered list instead of removing from customControl.Properties while it is
            // being enumerated.
            var tempProperties = new List<Property>();

            foreach (var p in customControl.Properties)
            {
                if (p is SizeProperty)
                {
                    // Size is shown only where CanHaveGetSize allows it for this control type
                    // under the parent type; the property stays in the list either way.
                    p.IsVisible = CofElementBase.CanHaveGetSize(customControl.Type, parentControl.Type);
                }

                // Under a root that is a CustomTab these two properties are dropped entirely, not
                // just hidden. Example: a button created inside a custom tab keeps its size
                // property but loses activation state and visibility dependencies.
                if ((p is ActivationStateProperty || p is VisibilityDependenciesProperty) && rootElement is CustomTab)
                {
                    continue;
                }

                tempProperties.Add(p);
            }

            // The filtered list replaces the control's properties.
            customControl.InitializeProperties(tempProperties);
        }

        /// <summary>
        /// Builds the candidate containers. In edition there is one container for the edited
        /// element's type, or none for the structural types listed first; buttons and toggle
        /// buttons get the backstage variant under a backstage artefact. In creation with no root
        /// and no element, the top-level container is a backstage tab or a ribbon tab, and nothing
        /// for a context menu. Otherwise one candidate is added for each child type the element can
        /// contain, in the fixed order below, and the first becomes the default selection.
        /// </summary>
        private void InitializeNewCustomControl()
        {
            var iPropertyContainers = new List<IPropertiesContainer>();

            if (_displayMode == PropertyMode.Edition)
            {
                switch (_cofElement.Type)
                {
                    case ControlType.Item:
                    case ControlType.Gallery:
                    case ControlType.LabelControl:
                    case ControlType.OfficeMenu:
                    case ControlType.PrimaryItem:
                    case ControlType.Qat:
                    case ControlType.Ribbon:
                    case ControlType.SharedControls:
                    case ControlType.Tabs:
                    case ControlType.TabSet:
                        break;

                    case ControlType.BackstageTab:
                        iPropertyContainers.Add(new CustomBackstageTab(false));
                        break;

                    case ControlType.Tab:
                        iPropertyContainers.Add(new CustomTab(true));
                        break;

                    case ControlType.Group:
                        iPropertyContainers.Add(new CustomGroup(true));
                        break;

                    case ControlType.Button:
                        {
                            if (_artefact.Equals(CofArtefact.BackstageArtefact))
                            {
                                iPropertyContainers.Add(new CustomBackstageButton(true));
                            }
                            else
                            {
                                iPropertyContainers.Add(new CustomButton(true));
                            }
                        }
                        break;

                    case ControlType.Separator:
                        iPropertyContainers.Add(new CustomSeparator(true));
                        break;

                    case ControlType.SplitButton:
                        iPropertyContainers.Add(new CustomSplitButton(true));
                        break;

                    case ControlType.ToggleButton:
                        {
                            if (_artefact.Equals(CofArtefact.BackstageArtefact))
                            {
                                iPropertyContainers.Add(new CustomBackstageToggleButton(true));
                            }
                            else
                            {
                                iPropertyContainers.Add(new CustomToggleButton(true));
                            }
                        }
                        break;

                    case ControlType.MenuSeparator:
                        iPropertyContainers.Add(new CustomMenuSeparator(true));
                        break;

                    case ControlType.MenuGroup:
                        iPropertyContainers.Add(new CustomBackstageMenuGroup(true));
                        break;

                    case ControlType.FirstColumn:
                    case ControlType.SecondColumn:
                        iPropertyContainers.Add(new BackstageColumn(true));
                        break;

                    case ControlType.BackstageGroupButton:
                        iPropertyContainers.Add(new CustomBackstageGroupButton(true));
                        break;

                    case ControlType.BackstageGroupMenu:
                        iPropertyContainers.Add(new CustomBackstageGroupMenu(true));
                        break;

                    case ControlType.Menu:
                        iPropertyContainers.Add(new CustomMenu(true));
                        break;
                }
            }
            else
            {
                if (CofArtefact.BackstageArtefact.Equals(_artefact))
                {
                    if (_rootElement == null && _cofElement == null)
                    {
                        iPropertyContainers.Add(new CustomBackstageTab(true));
                    }
                    else
                    {
                        if (_cofElement.CanContain(ControlType.BackstageGroupMenu))
                        {
                            iPropertyContainers.Add(new CustomBackstageGroupMenu(true));
                        }
                        if (_cofElement.CanContain(ControlType.BackstageGroupButton))
                        {
                            iPropertyContainers.Add(new CustomBackstageGroupButton(true));
                        }
                        if (_cofElement.CanContain(ControlType.MenuGroup))
                        {
                            iPropertyContainers.Add(new CustomBackstageMenuGroup(true));
                        }
                        if (_cofElement.CanContain(ControlType.Button))
                        {
                            iPropertyContainers.Add(new CustomBackstageButton(true));
                        }
                        if (_cofElement.CanContain(ControlType.ToggleButton))
                        {
                            iPropertyContainers.Add(new CustomBackstageToggleButton(true));
                        }
                    }
                }
                else
                {
                    if (_rootElement == null && _cofElement == null)
                    {
                        if (_artefact.Equals(CofArtefact.RibbonArtefact))
                        {
                            iPropertyContainers.Add(new CustomTab(true));
                        }
                    }
                    else
                    {
                        if (_cofElement.CanContain(ControlType.Menu))
                        {
                            iPropertyContainers.Add(new CustomMenu(true));
                        }
                        if (_cofElement.CanContain(ControlType.Button))
                        {
                            iPropertyContainers.Add(new CustomButton(true));
                        }
                        if (_cofElement.CanContain(ControlType.Group))
                        {
                            iPropertyContainers.Add(new CustomGroup(true));
                        }
                        if (_cofElement.CanContain(ControlType.Separator))
                        {
                            iPropertyContainers.Add(new CustomSeparator(true));
                        }
                        if (_cofElement.CanContain(ControlType.SplitButton))
                        {
                            iPropertyContainers.Add(new CustomSplitButton(true));
                        }
                        if (_cofElement.CanContain(ControlType.ToggleButton))
                        {
                            iPropertyContainers.Add(new CustomToggleButton(true));
                        }
                        if (_cofElement.CanContain(ControlType.MenuSeparator))
                        {
                            iPropertyContainers.Add(new CustomMenuSeparator(true));
                        }
                    }
                }
            }

            // Each candidate is filtered against the parent it will live under: the current
            // element when creating, the edited element's parent when editing.
            foreach (var propertyContainer in iPropertyContainers)
            {
                if (_displayMode == PropertyMode.Creation)
                {
                    InitializeCustomControlProperties(propertyContainer as CofElementBase, this._cofElement as CofElementBase, _cofElementVm?.RootElement);
                }
                else if (_displayMode == PropertyMode.Edition)
                {
                    InitializeCustomControlProperties(propertyContainer as CofElementBase, _cofElementVm?.Parent?.CofElement as CofElementBase, _cofElementVm?.RootElement);
                }
            }

            this._propertiesContainersViewModels = new List<PropertiesContainersViewModel>
            {
                new PropertiesContainersViewModel{ Name = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.Control", "Element"), PropertiesContainers = iPropertyContainers}
            };
            // Copies the list so PropertiesContainers can be bound separately from the view model
            // entry.
            this.PropertiesContainers = new List<IPropertiesContainer>(this.PropertiesContainersViewModels[0].PropertiesContainers);
            // Set through the field, so no change notification fires during construction; null
            // when no candidate was built.
            this._currentPropertiesContainer = this.PropertiesContainersViewModels[0].PropertiesContainers.FirstOrDefault();

            if (CurrentPropertiesContainer is ISupportSizeProperty sizeProperty)
            {
                // FirstOrDefault leaves no size selected if the container's size is not listed.
                _currentSize = SizeCollection.FirstOrDefault(s => s.Type == sizeProperty.Size);
            }

            // Only a brand-new top-level element starts with the blank position and tab, which
            // clears the insert position of a container that supports one.
            if (_displayMode == PropertyMode.Creation && _cofElement == null)
            {
                CurrentPosition = PositionCollection.FirstOrDefault();
                CurrentTab = TabCollection.FirstOrDefault();
            }
        }

        /// <summary>
        /// Clears the stored image data value and the image display text, notifying listeners for
        /// each property that was found; a missing ImageData view model does not stop the Image one
        /// from being cleared.
        /// </summary>
        private void RemoveControlImage()
        {
            var imageDataPropertyViewModel =
                _propertyViewModels.FirstOrDefault(v => v.ControlPoperty.Type == PropertyType.ImageData);

            if (imageDataPropertyViewModel != null)
            {
                if (imageDataPropertyViewModel.ControlPoperty is ImageDataProperty imageDataProperty)
                {
                    imageDataProperty.Value = null;
                    CofElementPropertyChanged?.Invoke(imageDataProperty, null);
                }
            }

            var imagePropertyViewModel =
                _propertyViewModels.FirstOrDefault(pvm => pvm.ControlPoperty.Type == PropertyType.Image);
            if (imagePropertyViewModel == null)
                return;

            if (imagePropertyViewModel.ControlPoperty is ImageProperty imageProperty)
            {
                imagePropertyViewModel.DisplayValue = string.Empty;
                CofElementPropertyChanged?.Invoke(imageProperty, null);
            }

            RaisePropertyChanged(nameof(HasImage));
        }

        /// <summary>
        /// Lets the user pick an image file and stores it in the ImageData and Image properties of
        /// the last built view models. A cancelled dialog changes nothing but still refreshes
        /// Properties through the finally block.
        /// </summary>
        private void SetControlImage()
        {
            try
            {
                var fileDialog = new OpenFileDialog();
                fileDialog.Filter = LocalisationGlobals.CofTexts.GetLocalizedText(
                    "lbl.ImageFilter",
                    "Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png, *.ico) | " +
                     "*.jpg; *.jpeg; *.jpe; *.jfif; *.png; *.ico");

                if (fileDialog.ShowDialog() != DialogResult.OK)
                    return;

                var fileName = fileDialog.FileName;

                // ApplicationException is not an IOException, so the catch below does not handle
                // it; it propagates after the finally block runs.
                if (!File.Exists(fileName))
                    throw new ApplicationException("File '" + fileName + "' does not exist.");

                var imageDataPropertyViewModel =
                    _propertyViewModels.FirstOrDefault(v => v.ControlPoperty.Type == PropertyType.ImageData);

                if (imageDataPropertyViewModel != null)
                {
                    if (imageDataPropertyViewModel.ControlPoperty is ImageDataProperty imageDataProperty)
                    {
                        // The full path is kept in the image data property.
                        imageDataProperty.Value = fileName;
                        CofElementPropertyChanged?.Invoke(imageDataProperty, null);
                    }
                }

                var imagePropertyViewModel = _propertyViewModels.FirstOrDefault(pvm =>
                    pvm.ControlPoperty.Type == PropertyType.Image);

                if (imagePropertyViewModel == null)
                    return;

                if (imagePropertyViewModel.ControlPoperty is ImageProperty imageProperty)
                {
                    var displayedText = Path.GetFileName(fileName);
                    // Editing shows only the file name, creating shows the full path. Example:
                    // picking C:\img\logo.png displays logo.png when editing and the whole path
                    // when creating.
                    imagePropertyViewModel.DisplayValue = this._displayMode == PropertyMode.Edition ? displayedText : fileName;
                    CofElementPropertyChanged?.Invoke(imageProperty, null);
                    // Runs after listeners were notified of the image change, using the element
                    // being created or edited.
                    imageProperty.CreateUniqueImageId(_cofElement);
                }

                RaisePropertyChanged(nameof(HasImage));
            }
            catch (IOException exception)
            {
                // Only IO failures are logged and swallowed here.
                TraceLog.Error(ApplicationBuilderLogCategory.Default, exception);
            }
            finally
            {
                // Rebuilds the property view models so the panel shows the new values, whether or
                // not a file was chosen.
                RaisePropertyChanged(nameof(Properties));
            }
        }

        /// <summary>
        /// Filter used by Properties to decide which container properties the current artefact
        /// shows; the ribbon shows all of them. An artefact other than ribbon, context menu or
        /// backstage throws NotImplementedException.
        /// </summary>
        private bool DisplayPropertyForCurrentArtefact(Property p)
        {
            if (_artefact.Equals(CofArtefact.RibbonArtefact))
            {
                return true;
            }

            if (_artefact.Equals(CofArtefact.ContextMenuArtefact))
            {
                if (p.Type == PropertyType.Size)
                {
                    return false;
                }
                if (p.Type == PropertyType.ActivationState || p.Type == PropertyType.VisibilityDependencies)
                {
                    // In a context menu these two properties depend on the root's
                    // HasActivationStates; any other root type throws ArgumentException instead of
                    // hiding them.
                    return _rootElement is CofPluginContextMenu ? ((CofPluginContextMenu)_rootElement).HasActivationStates : throw new ArgumentException("The root element of a Context menu must be a CofPluginContextMenu");
                }

                return true;
            }

            if (_artefact.Equals(CofArtefact.BackstageArtefact))
            {
                if (p.Type == PropertyType.ActivationState || p.Type == PropertyType.VisibilityDependencies)
                {
                    return false;
                }
                // In backstage only a menu group container shows its size.
                if (p.Type == PropertyType.Size && !(_currentPropertiesContainer is CustomBackstageMenuGroup))
                {
                    return false;
                }

                return true;
            }

            throw new NotImplementedException($"Artefact Customization {_artefact.Id} is not yet implemented");
        }

        /// <summary>
        /// Maps property types to specialised view models; only the activation state one receives
        /// the root element, and all other types fall back to the general view model.
        /// </summary>
        private PropertyViewModel BuildPropertyViewModel(Property p)
        {
            switch (p.Type)
            {
                case PropertyType.ActivationState:
                    return new ActivationStatePropertyViewModel(_rootElement, p, _artefact, _displayMode);
                case PropertyType.VisibilityDependencies:
                    return new VisibilityDependenciesPropertyViewModel(p, _artefact, _displayMode);

                case PropertyType.IsDefinitive:
                    return new IsDefinitivePropertyViewModel(p, _artefact, _displayMode);

                case PropertyType.InsertPosition:
                    return new InsertPositionPropertyViewModel(p, _artefact, _displayMode);

                default:
                    return new PropertyViewModel(p, _artefact, _displayMode);
            }
        }
    }
}
